// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.InstrumentAccuracies):
// declarations only, written from their callers in src/.
namespace Brimeto.Ssi.Interfaces.TotalStation.InstrumentAccuracies
{
    /// <summary>
    /// Accuracy of a total station.
    /// </summary>
    public interface IInstrumentAccuracyTotalStation
    {
        /// <summary>Horizontal angle accuracy.</summary>
        double HorizontalAngleAccuracy { get; }

        /// <summary>Vertical angle accuracy.</summary>
        double VerticalAngleAccuracy { get; }

        /// <summary>Addition constant of the EDM accuracy.</summary>
        double EDMAccuracyAdditionConstant { get; }

        /// <summary>Scale factor of the EDM accuracy.</summary>
        double EDMAccuracyScaleFactor { get; }
    }
}
