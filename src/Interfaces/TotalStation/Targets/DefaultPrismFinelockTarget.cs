using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default prism finelock target representation
    /// </summary>
    public class DefaultPrismFinelockTarget : DefaultPrismTarget, IPrismFinelockTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismFinelockTarget()
            : base(TargetType.PrismFinelock)
        {
        }
    }
}
