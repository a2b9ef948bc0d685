using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle accuracy observation
    /// </summary>
    public class AngleAccuracyObservation : IAngleAccuracyObservation
    {
        /// <summary>
        /// Returns a new instance of AngleAccuracyObservation
        /// </summary>
        /// <param name="haAccuracy">Horizontal angle accuracy standard deviation in arc seconds</param>
        /// <param name="vaAccuracy">Vertical angle accuracy standard deviation in arc seconds</param>
        public AngleAccuracyObservation(double haAccuracy, double vaAccuracy)
        {
            // Stored as given, with no range or sign check. These are arc seconds, while
            // AnglePrecisionObservation uses radians, so convert before comparing or combining the
            // two.
            HorizontalAngleAccuracy = haAccuracy;
            VerticalAngleAccuracy = vaAccuracy;
        }

        #region Properties

        /// <summary>
        /// Horizontal angle accuracy standard deviation in arc seconds
        /// </summary>
        public double HorizontalAngleAccuracy { get; private set; }

        /// <summary>
        /// Vertical angle accuracy standard deviation in arc seconds
        /// </summary>
        public double VerticalAngleAccuracy { get; private set; }
        #endregion
    }
}
