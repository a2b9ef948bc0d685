/*
 * Read-only vertical-angle bounds for a total-station calibration requirement. A minimum and a
 * maximum in radians are fixed at construction, and Type always reports the vertical-angle
 * requirement kind.
 */
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Class that implements ICalibrationRequirementVerticalAngle
    /// </summary>
    public class CalibrationRequirementVerticalAngle : ICalibrationRequirementVerticalAngle
    {
        /// <summary>
        /// Minimum comes first and maximum second. The values are kept as given, in radians, with
        /// no check of their order or range.
        /// </summary>
        public CalibrationRequirementVerticalAngle(double verticalAngleMin, double verticalAngleMax)
        {
            VerticalAngleMin = verticalAngleMin;
            VerticalAngleMax = verticalAngleMax;
        }

        /// <summary>
        /// Constant for every instance, so the requirement kind does not depend on the stored
        /// bounds.
        /// </summary>
        public CalibrationRequirementType Type
        {
            get
            {
                return CalibrationRequirementTypeTotalstation.VerticalAngle;
            }
        }

        public double VerticalAngleMin { get; private set; } // radians

        public double VerticalAngleMax { get; private set; } // radians
    }
}
