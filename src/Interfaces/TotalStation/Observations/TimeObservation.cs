namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    using System;

    using Brimeto.Ssi.Interfaces.TotalStation.Observations;

    public class TimeObservation : ITimeObservation
    {
        /// <summary>
        /// The value is stored as given. Its Kind is neither checked nor converted, so callers must
        /// already pass UTC.
        /// </summary>
        public TimeObservation(DateTime timeUtc)
        {
            TimeUtc = timeUtc;
        }

        /// <summary>
        /// Gets the time UTC.
        /// </summary>
        /// <value>The time UTC.</value>
        public DateTime TimeUtc { get; private set; }
    }
}
