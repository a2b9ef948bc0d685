using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default prism with size target representation.
    /// </summary>
    public class DefaultPrismWithSizeTarget : DefaultPrismAdvancedTarget, IPrismWithSizeTarget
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
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="supportedWorkingModes"/> is null.
        /// </exception>
        public DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode,
                                          double targetSize)
            : this(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.PrismWithTargetSize)
        {
        }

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
        internal DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode,
                                          double targetSize,
                                          TargetType type)
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Zero is allowed and only a negative size is rejected: 0.0 passes, -0.01 throws. This
            // runs after the base constructor, so an error found there is reported first.
            const double min_size = 0.0;

            if (targetSize < min_size)
            {
                throw new ArgumentException("The size of the target must not be smaller than 0.0.", "targetSize");
            }

            TargetSize = targetSize;
        }

        #endregion

        #region IPrismWithSizeTarget members

        /// <summary>
        /// Holds TargetSize in meters; the constructor ensures it starts at 0.0 or more.
        /// </summary>
        private double _current_targetSize;

        /// <summary>
        /// Size of the target in meters.
        /// </summary>
        public double TargetSize
        {
            get
            {
                return _current_targetSize;
            }
            set
            {
                _current_targetSize = value;
            }
        }

        #endregion
    }
}
