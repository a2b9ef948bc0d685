/*
 * Collimation error for the green high-power laser. It adds no members and inherits both angles
 * from CollimationErrorBase.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    public class GreenHighPowerLaserCollimationError : CollimationErrorBase, IGreenHighPowerLaserCollimationError
    {
        public GreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {

        }

    }
}
