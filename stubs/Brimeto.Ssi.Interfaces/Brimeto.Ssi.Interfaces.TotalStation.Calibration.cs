// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.Calibration): declarations
// and value carriers only, written from their callers in src/.
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The calibration requirement types of a total station.
    /// </summary>
    public static class CalibrationRequirementTypeTotalstation
    {
        /// <summary>Slope distance requirement.</summary>
        public static readonly CalibrationRequirementType SlopeDistance = new CalibrationRequirementType("SlopeDistance");

        /// <summary>Vertical angle requirement.</summary>
        public static readonly CalibrationRequirementType VerticalAngle = new CalibrationRequirementType("VerticalAngle");
    }

    /// <summary>
    /// The calibration result types of a total station.
    /// </summary>
    public static class CalibrationResultTypeTotalStation
    {
        /// <summary>Auto focus offset result.</summary>
        public static readonly CalibrationResultType AutoFocusOffset = new CalibrationResultType("AutoFocusOffset");

        /// <summary>Collimation error result.</summary>
        public static readonly CalibrationResultType CollimationError = new CalibrationResultType("CollimationError");

        /// <summary>Green high power laser collimation error result.</summary>
        public static readonly CalibrationResultType GreenHighPowerLaserCollimationError = new CalibrationResultType("GreenHighPowerLaserCollimationError");

        /// <summary>Trunnion axis error result.</summary>
        public static readonly CalibrationResultType TrunnionAxisError = new CalibrationResultType("TrunnionAxisError");
    }

    /// <summary>
    /// Slope distance range that a calibration requires.
    /// </summary>
    public interface ICalibrationRequirementSlopeDistance
    {
        /// <summary>Type of the requirement.</summary>
        CalibrationRequirementType Type { get; }

        /// <summary>Minimum slope distance in meters.</summary>
        double SlopeDistanceMin { get; }

        /// <summary>Maximum slope distance in meters.</summary>
        double SlopeDistanceMax { get; }
    }

    /// <summary>
    /// Vertical angle range that a calibration requires.
    /// </summary>
    public interface ICalibrationRequirementVerticalAngle
    {
        /// <summary>Type of the requirement.</summary>
        CalibrationRequirementType Type { get; }

        /// <summary>Minimum vertical angle in radians.</summary>
        double VerticalAngleMin { get; }

        /// <summary>Maximum vertical angle in radians.</summary>
        double VerticalAngleMax { get; }
    }

    /// <summary>
    /// Result of an auto focus offset calibration.
    /// </summary>
    public interface ICalibrationResultAutoFocusOffset
    {
        /// <summary>Type of the result.</summary>
        CalibrationResultType CalibrationResultType { get; }

        /// <summary>Offset in face one.</summary>
        double OffsetFace1 { get; }

        /// <summary>Offset in face two.</summary>
        double OffsetFace2 { get; }
    }

    /// <summary>
    /// Result of a collimation error calibration.
    /// </summary>
    public interface ICalibrationResultCollimationError : ICollimationError
    {
        /// <summary>Type of the result.</summary>
        CalibrationResultType CalibrationResultType { get; }
    }

    /// <summary>
    /// Result of a green high power laser collimation error calibration.
    /// </summary>
    public interface ICalibrationResultGreenHighPowerLaserCollimationError : ICollimationError
    {
        /// <summary>Type of the result.</summary>
        CalibrationResultType CalibrationResultType { get; }
    }

    /// <summary>
    /// Result of a trunnion axis error calibration.
    /// </summary>
    public interface ICalibrationResultTrunnionAxisError : ITrunnionAxisError
    {
        /// <summary>Type of the result.</summary>
        CalibrationResultType CalibrationResultType { get; }
    }
}
