/*
 * Calibration result for green high-power laser collimation error. It stores the horizontal and
 * vertical angles through CollimationErrorBase and reports a fixed result kind.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
    using Brimeto.Ssi.Interfaces.Calibration;
    using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Class that implements ICalibrationResultGreenHighPowerLaserCollimationError
    /// </summary>
    public class CalibrationResultGreenHighPowerLaserCollimationError : CollimationErrorBase, ICalibrationResultGreenHighPowerLaserCollimationError
    {
        /// <summary>
        /// Passes the horizontal angle, then the vertical angle, straight to the base without
        /// change.
        /// </summary>
        public CalibrationResultGreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }

        /// <summary>
        /// This value is the only thing separating this type from
        /// CalibrationResultCollimationError, which carries the same two angles.
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                return CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError;
            }
        }
    }
}
