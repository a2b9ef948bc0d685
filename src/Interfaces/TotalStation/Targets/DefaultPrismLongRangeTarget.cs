using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default prism long range target representation.
    /// </summary>
    public class DefaultPrismLongRangeTarget : DefaultPrismTarget, IPrismLongRangeTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismLongRangeTarget()
            : base(TargetType.PrismLongRange)
        {
        }
    }
}
