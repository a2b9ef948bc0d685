using System;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Represents a relative angle window.
    /// </summary>
    /// <remarks> The search starts from the center of the window. </remarks>
    public class SearchParameterRelativeAngles : ISearchParameterRelativeAngles
    {
        #region fields
        double horizontalAngle = 0.0;
        double verticalAngle = 0.0;

        double verticalAngleMinimum = 0.0;
        double verticalAngleMaximum = 0.0;

        double horizontalAngleMinimum = 0.0;
        double horizontalAngleMaximum = 0.0;
        #endregion
        /// <summary>
        /// Constructor. The angles are initialized with their minimum angles.
        /// </summary>
        /// <param name="verticalAngleMinimum">Minimum vertical angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        /// <param name="verticalAngleMaximum">Maximum vertical angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        /// <param name="horizontalAngleMinimum">Minimum horizontal angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        /// <param name="horizontalAngleMaximum">Maximum horizontal angle in radian. The minimum angle must be smaller than or equal to maximum angle.</param>
        public SearchParameterRelativeAngles(
            double verticalAngleMinimum,
            double verticalAngleMaximum,
            double horizontalAngleMinimum,
            double horizontalAngleMaximum)
        {
            this.verticalAngleMinimum = verticalAngleMinimum;
            this.verticalAngleMaximum = verticalAngleMaximum;

            this.horizontalAngleMinimum = horizontalAngleMinimum;
            this.horizontalAngleMaximum = horizontalAngleMaximum;

            // These two must follow the bound assignments above; read any earlier, the minimum
            // fields would still hold their 0.0 initializers. Each angle starts at its own
            // minimum, which lies inside its window without a setter check.
            this.horizontalAngle = this.horizontalAngleMinimum;
            this.verticalAngle = this.verticalAngleMinimum;
        }
        #region general
        /// <summary>
        /// <see cref="ISearchParameter.Type"/>.
        /// </summary>
        public SearchParameterType Type { get { return SearchParameterType.RelativeAngles; } }
        #endregion
        #region typeparameter
        /// <summary>
        /// <see cref="ISearchParameterRelativeAngles.HorizontalAngle"/>.
        /// </summary>
        public virtual double HorizontalAngle
        {
            set
            {
                // Horizontal and vertical are checked independently, each only against its own
                // bounds, and both bounds are inclusive. With horizontal bounds -0.2 to 0.2,
                // setting 0.2 succeeds and 0.25 throws. A rejected value never reaches the field,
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
        /// <see cref="ISearchParameterRelativeAngles.VerticalAngle"/>.
        /// </summary>
        public virtual double VerticalAngle
        {
            set
            {
                // This is the same inclusive check against the vertical bounds only. A failed set
                // leaves the previous vertical angle unchanged, and it has no effect on the
                // horizontal angle.
                if (value > this.verticalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be bigger than vertical angle maximum ({1} rad).", value, this.verticalAngleMaximum));
                }

                if (value < this.verticalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be smaller than vertical angle minimum ({1} rad).", value, this.verticalAngleMinimum));
                }

                this.verticalAngle = value;
            }
            get
            {
                return this.verticalAngle;
            }
        }

        /// <summary>
        /// <see cref="ISearchParameterRelativeAngles.VerticalAngleMinimum"/>.
        /// </summary>
        public double VerticalAngleMinimum
        {
            get
            {
                return this.verticalAngleMinimum;
            }
            // All four bound setters are private. After construction callers can read the window
            // but can change only the two angles.
            private set
            {
                this.verticalAngleMinimum = value;
            }
        }

        /// <summary>
        /// <see cref="ISearchParameterRelativeAngles.VerticalAngleMaximum"/>.
        /// </summary>
        public double VerticalAngleMaximum
        {
            get
            {
                return this.verticalAngleMaximum;
            }
            private set
            {
                this.verticalAngleMaximum = value;
            }
        }

        /// <summary>
        /// <see cref="ISearchParameterRelativeAngles.HorizontalAngleMinimum"/>.
        /// </summary>
        public double HorizontalAngleMinimum
        {
            get
            {
                return this.horizontalAngleMinimum;
            }
            private set
            {
                this.horizontalAngleMinimum = value;
            }
        }

        /// <summary>
        /// <see cref="ISearchParameterRelativeAngles.HorizontalAngleMaximum"/>.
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
