using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance observation
    /// </summary>
    public class DistanceObservation : IDistanceObservation
    {
        /// <summary>
        /// Returns a new instance of DistanceObservation
        /// </summary>
        /// <param name="slopeDistance">Slope distance</param>
        public DistanceObservation(double slopeDistance)
        {
            // The property is documented in meters. The argument is stored as given, with no
            // conversion or sign check.
            SlopeDistance = slopeDistance;
        }

        #region Properties
        /// <summary>
        /// Slope distance in meters
        /// </summary>
        public double SlopeDistance { get; private set; }
        #endregion
    }
}
