using System;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Represents a horizontal angle window.
    /// </summary>
    public class SearchParameterHorizontalAngle : ISearchParameterHorizontalAngle
    {
        #region fields
        double horizontalAngle = 0.0;
        double horizontalAngleMinimum = 0.0;
        double horizontalAngleMaximum = 0.0;
        #endregion

        /// <summary>
        /// Constructor. The horizontal angle is initialized with the minimum angle.
        /// </summary>
        /// <param name="horizontalAngleMinimum">Minimum horizontal angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        /// <param name="horizontalAngleMaximum">Maximum horizontal angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        public SearchParameterHorizontalAngle(
            double horizontalAngleMinimum,
            double horizontalAngleMaximum)
        {
            this.horizontalAngleMinimum = horizontalAngleMinimum;
            this.horizontalAngleMaximum = horizontalAngleMaximum;
            // This must follow the bound assignments; read any earlier, the minimum field would
            // still hold its 0.0 initializer. Starting at the minimum puts the angle inside the
            // window without going through the setter's check.
            this.horizontalAngle = this.horizontalAngleMinimum;
        }
        #region general
        /// <summary>
        /// <see cref="ISearchParameter.Type"/>.
        /// </summary>
        public SearchParameterType Type { get { return SearchParameterType.HorizontalAngle; } }
        #endregion
        #region typeparameter
        /// <summary>
        /// <see cref="ISearchParameterHorizontalAngle.HorizontalAngle"/>.
        /// </summary>
        public virtual double HorizontalAngle
        {
            set
            {
                // Both bounds are inclusive. With minimum -0.5 and maximum 0.5, the values -0.5
                // and 0.5 are accepted and 0.6 throws. A rejected value never reaches the field,
                // so the previous angle stays in place.
                if (value > this.horizontalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be bigger than horizontal angle maximum ({1} rad).", value, this.horizontalAngleMaximum));
                }

                if (value < this.horizontalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be smaller than horizontal angle minimum ({1} rad).", value, this.horizontalAngleMinimum));
                }

                this.horizontalAngle = value;
            }
            get
            {
                return this.horizontalAngle;
            }
        }

        /// <summary>
        /// <see cref="Brimeto.Ssi.Interfaces.TotalStation.Search.ISearchParameterHorizontalAngle.HorizontalAngleMinimum"/>.
        /// </summary>
        public double HorizontalAngleMinimum
        {
            get
            {
                return this.horizontalAngleMinimum;
            }
            // The bound setters are private, so callers can read the window but can change only
            // the current angle.
            private set
            {
                this.horizontalAngleMinimum = value;
            }
        }


        /// <summary>
        /// <see cref="Brimeto.Ssi.Interfaces.TotalStation.Search.ISearchParameterHorizontalAngle.HorizontalAngleMaximum"/>.
        /// </summary>
        public double HorizontalAngleMaximum
        {
            get
            {
                return this.horizontalAngleMaximum;
            }
            private set
            {
                this.horizontalAngleMaximum = value;
            }
        }

        #endregion
    }
}
