using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Cat Eye 360° target representation.
    /// </summary>
    public class DefaultCateye360DegreeTarget : DefaultPrismWithSizeTarget, ICateye360DegreeTarget
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <param name="targetSize">Size of the target in meters</param>
        /// <exception cref="T:System.ArgumentException">
        /// <paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.
        /// <para/>
        /// OR
        /// <para/>
        /// <paramref name="targetSize"/> is smaller than 0.0
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="supportedWorkingModes"/> is null.
        /// </exception>
        public DefaultCateye360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                            WorkingMode initialWorkingMode,
                                            double targetSize)
            : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.Cateye360DegreePrism)
        {
        }
        #endregion
    }
}
