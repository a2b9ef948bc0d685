using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default prism finelock long range target representation
    /// </summary>
    public class DefaultPrismFinelockLongRangeTarget : DefaultPrismTarget, IPrismFinelockLongRangeTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismFinelockLongRangeTarget()
            : base(TargetType.PrismFinelockLongRange)
        {
        }
    }
}
