using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Prism Advanced Target representation
    /// </summary>
    public class DefaultPrismAdvancedTarget : DefaultPrismTarget, IPrismAdvancedTarget
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="supportedWorkingModes"/> is null.</exception>
        public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode)
            : this(supportedWorkingModes, initialWorkingMode, TargetType.PrismAdvanced)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="supportedWorkingModes"/> is null.</exception>
        internal DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode,
                                          TargetType type)
            : base(type)
        {
            // Every advanced prism target starts in Tracking. Afterwards State changes only
            // through SetState.
            State = TargetState.Tracking;
            // This must be assigned before WorkingMode, whose setter searches this sequence. The
            // caller's sequence is kept by reference, not copied, and is enumerated again on every
            // check. A null sequence makes Contains throw ArgumentNullException. An empty one
            // rejects every mode, so the constructor throws ArgumentException.
            _supportedWorkingModes = supportedWorkingModes;
            WorkingMode = initialWorkingMode;
        }
        #endregion

        #region IPrismTarget members

        private WorkingMode _current_workingMode;
        private TargetState _current_state;

        /// <summary>
        /// Working mode.
        /// </summary>
        /// <exception cref="T:System.ArgumentException"><paramref name="value"/> is not in the list of supported working modes.</exception>
        public WorkingMode WorkingMode
        {
            get
            {
                return (_current_workingMode);
            }
            set
            {
                // The current mode is left unchanged when this throws. Duplicate entries in the
                // list do not matter.
                if (_supportedWorkingModes.Contains(value) == false)
                {
                    throw new ArgumentException("Value is not in list of supported working modes.", "value");
                }

                _current_workingMode = value;
            }
        }

        /// <summary>
        /// Current state of the target.
        /// </summary>
        public TargetState State
        {
            get
            {
                return (_current_state);
            }
            private set
            {
                _current_state = value;
            }
        }

        #endregion

        /// <summary>
        /// List supported working modes of this target.
        /// </summary>
        /// <returns>List of supported working modes</returns>
        public IEnumerable<WorkingMode> ListSupportedWorkingModes()
        {
            return (_supportedWorkingModes);
        }

        /// <summary>
        /// Set the state of the target.
        /// </summary>
        /// <param name="state">State.</param>
        public virtual void SetState(TargetState state)
        {
            // The State setter is private to this class, so an override can only update State by
            // calling this base method.
            this.State = state;
        }

        /// <summary>
        /// Indicates whether a working mode is supported by this target.
        /// </summary>
        /// <param name="workingMode">Working mode to check if supported</param>
        /// <returns>True if working mode is supported.</returns>
        public bool IsSupported(WorkingMode workingMode)
        {
            // This goes through the same stored sequence as the WorkingMode setter, so both always
            // agree on what is supported.
            return ListSupportedWorkingModes().Contains(workingMode);
        }

        private readonly IEnumerable<WorkingMode> _supportedWorkingModes;
    }
}
