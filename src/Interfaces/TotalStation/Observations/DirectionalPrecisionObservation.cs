using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Directional precision observation
    /// </summary>
    public class DirectionalPrecisionObservation : IDirectionalPrecisionObservation
    {
        /// <summary>
        /// Returns a new instance of DirectionalPrecisionObservation
        /// </summary>
        /// <param name="directionalPrecision">Directional precision in radians</param>
        public DirectionalPrecisionObservation(double directionalPrecision)
        {
            // Radians, stored without a check. With a private setter only, the value cannot change
            // after construction.
            DirectionalPrecision = directionalPrecision;
        }

        #region Properties
        
        /// <summary>
        /// Directional precision in radians
        /// </summary>
        public double DirectionalPrecision { get; private set; }
        #endregion
    }
}
