using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance precision observation
    /// </summary>
    public class DistancePrecisionObservation : IDistancePrecisionObservation
    {
        /// <summary>
        /// Returns a new instance of DistancePrecisionObservation
        /// </summary>
        /// <param name="slopeDistancePrecision">Slope distance precision</param>
        public DistancePrecisionObservation(double slopeDistancePrecision)
        {
            // No unit is stated for this value. It is stored unchecked and is fixed once the
            // object is built.
            SlopeDistancePrecision = slopeDistancePrecision;
        }

        #region Properties
        
        /// <summary>
        /// Slope distance precision
        /// </summary>
        public double SlopeDistancePrecision { get; private set; }
        #endregion
    }
}
