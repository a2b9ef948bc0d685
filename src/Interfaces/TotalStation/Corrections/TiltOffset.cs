/*
 * Holds a tilt correction offset as a trunnion component and a sighting component. Both are fixed
 * at construction and read-only to callers.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Common implementation of ITiltOffset
    /// </summary>
    public class TiltOffset : ITiltOffset
    {
        /// <summary>
        /// Parameters arrive trunnion first, sighting second. The body assigns them in the other
        /// order, which has no effect.
        /// </summary>
        public TiltOffset(double trunnion, double sighting)
        {
            Sighting = sighting;
            Trunnion = trunnion;
        }

        public double Trunnion { get; private set; }
        public double Sighting { get; private set; }
    }
}
