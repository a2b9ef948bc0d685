/*
 * Calibration result for collimation error. It reuses CollimationErrorBase to store the horizontal
 * and vertical angles and adds only a fixed result kind, so the stored values match the
 * instrument-error classes.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
    using Brimeto.Ssi.Interfaces.Calibration;
    using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Class that implements ICalibrationResultCollimationError
    /// </summary>
    public class CalibrationResultCollimationError : CollimationErrorBase, ICalibrationResultCollimationError
    {
        /// <summary>
        /// Hands both angles unchanged to the base constructor, which owns their storage.
        /// </summary>
        public CalibrationResultCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }

        /// <summary>
        /// Always the collimation-error result kind, regardless of the angles.
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                return CalibrationResultTypeTotalStation.CollimationError;
            }
        }
    }
}
