using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance accuracy observation
    /// </summary>
    public class DistanceAccuracyObservation : IDistanceAccuracyObservation
    {
        /// <summary>
        /// Returns a new instance of DistanceAccuracyObservation
        /// </summary>
        /// <param name="slopeDistanceAccuracy">Slope distance accuracy</param>
        public DistanceAccuracyObservation(double slopeDistanceAccuracy)
        {
            // No unit is stated for this value. It is stored without a check and cannot change
            // after construction.
            SlopeDistanceAccuracy = slopeDistanceAccuracy;
        }

        #region Properties

        /// <summary>
        /// Slope distance accuracy
        /// </summary>
        public double SlopeDistanceAccuracy { get; private set; }
        #endregion
    }
}
