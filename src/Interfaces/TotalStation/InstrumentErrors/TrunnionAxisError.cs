/*
 * Holds a single trunnion-axis error angle, set at construction.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    public class TrunnionAxisError : ITrunnionAxisError
    {
        public TrunnionAxisError(double angle)
        {
            Angle = angle;
        }

        /// <summary>
        /// Unlike the other error types, this setter is public, so callers may change Angle after
        /// construction.
        /// </summary>
        public double Angle { get; set; }
    }
}
