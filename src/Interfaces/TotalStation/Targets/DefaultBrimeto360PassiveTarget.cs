using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Brimeto 360° passive target representation
    /// </summary>
    public class DefaultBrimeto360PassiveTarget : DefaultPrismAdvancedTarget, IBrimeto360PassiveTarget
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Note: Size of the target is always zero.
        /// </remarks>
        /// <param name="supportedWorkingModes">List of supported working modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="supportedWorkingModes"/> is null.</exception>
        public DefaultBrimeto360PassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                              WorkingMode initialWorkingMode)
            : base(supportedWorkingModes, initialWorkingMode, TargetType.Brimeto360Passive)
        {
            // Brimeto 360° Passive is limited to the use of none target size.
        }

        #endregion
    }
}
