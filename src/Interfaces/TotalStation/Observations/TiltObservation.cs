namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    using Brimeto.Ssi.Interfaces.TotalStation.Observations;

    public class TiltObservation : ITiltObservation
    {
        /// <summary>
        /// Parameter order is trunnion then sighting, the same order TiltOffset uses. The values
        /// are read-only after construction.
        /// </summary>
        public TiltObservation(double trunnion, double sighting)
        {
            Trunnion = trunnion;
            Sighting = sighting;
        }

        /// <summary>
        /// Gets the trunnion tilt.
        /// </summary>
        /// <value>The trunnion tilt.</value>
        public double Trunnion { get; private set; }

        /// <summary>
        /// Gets the sighting tilt.
        /// </summary>
        /// <value>The sighting tilt.</value>
        public double Sighting { get; private set; }
    }
}
