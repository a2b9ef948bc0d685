using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Prism 360DegreeTarget representation.
    /// </summary>
    public class DefaultPrism360DegreeTarget : DefaultPrismWithSizeTarget, IPrism360DegreeTarget
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <param name="targetSize">Size of the target in meters</param>
        /// <param name="supportedPrism360DegreeLockModes">List of supported target lock modes</param>
        /// <param name="initialTargetLockMode">Initial target lock mode</param>
        /// <exception cref="T:System.ArgumentException">
        /// <paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.
        /// <para/>
        /// OR
        /// <para/>
        /// <paramref name="targetSize"/> is smaller than 0.0
        /// <para/>
        /// OR
        /// <para/>
        /// <paramref name="initialTargetLockMode"/> is not in the list of <paramref name="supportedPrism360DegreeLockModes"/>.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="supportedWorkingModes"/> or <paramref name="supportedPrism360DegreeLockModes"/> is null.
        /// </exception>
        public DefaultPrism360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                           WorkingMode initialWorkingMode,
                                           double targetSize,
                                           IEnumerable<Prism360DegreeTargetLockMode> supportedPrism360DegreeLockModes,
                                           Prism360DegreeTargetLockMode initialTargetLockMode)
            : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.Prism360Degree)
        {
            // The base constructor has already run, so its errors come before any lock mode error.
            // The sequence is stored as given, not copied, and must be set before TargetLockMode,
            // because that setter checks against it. A null sequence makes the check throw
            // ArgumentNullException; an empty one rejects every lock mode, so construction throws
            // ArgumentException.
            this._supportedPrism360DegreeLockModes = supportedPrism360DegreeLockModes;
            TargetLockMode = initialTargetLockMode;
        }
        #endregion

        #region IPrism360Target members
         /// <summary>
         /// Holds the enum's zero value only until the constructor assigns the initial lock mode.
         /// </summary>
         private Prism360DegreeTargetLockMode _current_prism360DegreeLockMode;

        /// <summary>
        /// Target lock mode.
        /// </summary>
        /// <exception cref="T:System.ArgumentException"><paramref name="value"/> is not in the list of supported target lock modes.</exception>
        public Prism360DegreeTargetLockMode TargetLockMode
        {
            get
            {
                return (_current_prism360DegreeLockMode);
            }
            set
            {
                // The stored sequence is enumerated on every assignment, so what is accepted
                // depends on what the caller's source contains at that moment.
                if (this.ListSupportedTargetLockModes().Contains(value) == false)
                {
                    throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
                }

                _current_prism360DegreeLockMode = value;
            }
        }

        /// <summary>
        /// List supported target lock modes of this target.
        /// </summary>
        /// <returns>List of supported target lock modes</returns>
        public IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes()
        {
            return _supportedPrism360DegreeLockModes;
        }

        private readonly IEnumerable<Prism360DegreeTargetLockMode> _supportedPrism360DegreeLockModes;

        #endregion
    }
}
