using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle precision observation
    /// </summary>
    public class AnglePrecisionObservation : IAnglePrecisionObservation
    {
        /// <summary>
        /// Returns a new instance of AnglePrecisionObservation
        /// </summary>
        /// <param name="haPrecision">Horizontal angle precision in radians</param>
        /// <param name="vaPrecision">Vertical angle precision in radians</param>
        public AnglePrecisionObservation(double haPrecision, double vaPrecision)
        {
            // These are radians, unlike the arc seconds in AngleAccuracyObservation. Mixing them
            // without converting is off by a factor of about 206265.
            HorizontalAnglePrecision = haPrecision;
            VerticalAnglePrecision = vaPrecision;
        }

        #region Properties

        /// <summary>
        /// Horizontal angle precision in radians
        /// </summary>
        public double HorizontalAnglePrecision { get; private set; }

        /// <summary>
        /// Vertical angle precision in radians
        /// </summary>
        public double VerticalAnglePrecision { get; private set; }
        #endregion
    }
}
