/*
 * Fixed accuracy figures for a total station: horizontal and vertical angle accuracies plus an EDM
 * addition constant and scale factor. All four are set once in the constructor and cannot be
 * changed by callers.
 */
using Brimeto.Ssi.Interfaces.TotalStation.InstrumentAccuracies;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies
{
    public class InstrumentAccuracyTotalStation : IInstrumentAccuracyTotalStation
    {
        /// <summary>
        /// The edmAccuracyConstant argument becomes EDMAccuracyAdditionConstant. Arguments are
        /// positional, so the order matters: horizontal, vertical, constant, scale factor.
        /// </summary>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            HorizontalAngleAccuracy = horizontalAngleAccuracy;
            VerticalAngleAccuracy = verticalAngleAccuracy;
            EDMAccuracyAdditionConstant = edmAccuracyConstant;
            EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }

        public double HorizontalAngleAccuracy { get; private set; }

        public double VerticalAngleAccuracy { get; private set; }

        public double EDMAccuracyAdditionConstant { get; private set; }

        public double EDMAccuracyScaleFactor { get; private set; }
    }
}
