// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.Corrections): declarations
// only, written from their callers in src/.
namespace Brimeto.Ssi.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// An error of the instrument.
    /// </summary>
    public interface IInstrumentError
    {
    }

    /// <summary>
    /// A collimation error.
    /// </summary>
    public interface ICollimationError : IInstrumentError
    {
        /// <summary>Horizontal part of the error in radians.</summary>
        double HorizontalAngle { get; }

        /// <summary>Vertical part of the error in radians.</summary>
        double VerticalAngle { get; }
    }

    /// <summary>
    /// Collimation error of the telescope.
    /// </summary>
    public interface IOpticalCollimationError : ICollimationError
    {
    }

    /// <summary>
    /// Collimation error of the tracker.
    /// </summary>
    public interface ITrackerCollimationError : ICollimationError
    {
    }

    /// <summary>
    /// Collimation error of the green high power laser.
    /// </summary>
    public interface IGreenHighPowerLaserCollimationError : ICollimationError
    {
    }

    /// <summary>
    /// Trunnion axis error.
    /// </summary>
    public interface ITrunnionAxisError : IInstrumentError
    {
        /// <summary>The error angle in radians.</summary>
        double Angle { get; set; }
    }

    /// <summary>
    /// Offset of the tilt sensor.
    /// </summary>
    public interface ITiltOffset : IInstrumentError
    {
        /// <summary>Trunnion offset.</summary>
        double Trunnion { get; }

        /// <summary>Sighting offset.</summary>
        double Sighting { get; }
    }
}
