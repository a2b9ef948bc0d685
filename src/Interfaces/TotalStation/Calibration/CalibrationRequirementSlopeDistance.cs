/*
 * Read-only slope-distance bounds for a total-station calibration requirement. The constructor
 * stores a minimum and a maximum in meters, and Type always reports the slope-distance requirement
 * kind.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Ssi.Interfaces.Calibration;
    using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Class that implements ICalibrationRequirementSlopeDistance
    /// </summary>
    public class CalibrationRequirementSlopeDistance : ICalibrationRequirementSlopeDistance
    {
        /// <summary>
        /// Takes the minimum first and the maximum second. Both are stored exactly as passed; their
        /// order is not checked here.
        /// </summary>
        public CalibrationRequirementSlopeDistance(double slopeDistanceMin, double slopeDistanceMax)
        {
            SlopeDistanceMax = slopeDistanceMax;
            SlopeDistanceMin = slopeDistanceMin;
        }

        /// <summary>
        /// The value is the same for every instance, so it names the requirement kind whatever the
        /// bounds are.
        /// </summary>
        public CalibrationRequirementType Type
        {
            get
            {
                return CalibrationRequirementTypeTotalstation.SlopeDistance;
            }
        }

        public double SlopeDistanceMin { get; private set; } // meters

        public double SlopeDistanceMax { get; private set; } // meters
    }
}
