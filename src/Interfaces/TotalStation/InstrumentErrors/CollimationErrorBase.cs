/*
 * Shared storage for a collimation error's horizontal and vertical angles. Calibration results and
 * instrument-error types subclass it, so every collimation variant exposes the same two read-only
 * values.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    public abstract class CollimationErrorBase : ICollimationError
    {
        /// <summary>
        /// Protected because only subclasses construct it. The angles are stored as passed and
        /// never changed afterwards.
        /// </summary>
        protected CollimationErrorBase(double horizontalAngle, double verticalAngle)
        {
            VerticalAngle = verticalAngle;
            HorizontalAngle = horizontalAngle;
        }

        public double HorizontalAngle { get; private set; }
        public double VerticalAngle { get; private set; }
    }
}
