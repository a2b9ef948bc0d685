/*
 * Optical collimation error. It only tags the shared horizontal and vertical angles from
 * CollimationErrorBase with this interface.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    public class OpticalCollimationError : CollimationErrorBase, IOpticalCollimationError
    {
        public OpticalCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {

        }
    }
}
