using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Reflective Foil Sticker target representation
    /// </summary>
    public class DefaultReflectiveFoilStickerTarget : DefaultPrismWithSizeTarget, IReflectiveFoilStickerTarget
    {
        #region Constructor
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
        /// <exception cref="T:System.ArgumentNullException"><paramref name="supportedWorkingModes"/> is null.</exception>
        public DefaultReflectiveFoilStickerTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                                  WorkingMode initialWorkingMode,
                                                  double targetSize)
            : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.ReflectiveFoilSticker)
        {

        }
        #endregion
    }
}
