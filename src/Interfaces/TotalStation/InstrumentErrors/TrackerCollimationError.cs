/*
 * Tracker collimation error. It is identical in data to the other CollimationErrorBase subclasses
 * and differs only in interface.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    public class TrackerCollimationError : CollimationErrorBase, ITrackerCollimationError
    {
        public TrackerCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }
    }
}
