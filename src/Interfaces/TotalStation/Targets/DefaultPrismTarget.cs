using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Prism target representation.
    /// </summary>
    public class DefaultPrismTarget : DefaultTargetBase, IPrismTarget
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismTarget()
            : base(TargetType.Prism)
        {
            
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DefaultPrismTarget(TargetType type)
            : base(type)
        { }

        #endregion
    }
}
