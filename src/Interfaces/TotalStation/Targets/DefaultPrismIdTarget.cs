using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default prism and Prism with Id target representation
    /// </summary>
    public class DefaultPrismIdTarget : DefaultPrismAdvancedTarget, IPrismIdTarget
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <param name="supportedTargetIds">List of supported check target IDs</param>
        /// <param name="initialTargetId">Initial check target ID</param>
        /// <exception cref="T:System.ArgumentException">
        /// <paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.
        /// <para/>
        /// OR
        /// <para/>
        /// <paramref name="initialTargetId"/> is not in the list of <paramref name="supportedTargetIds"/>.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="supportedWorkingModes"/> or <paramref name="supportedTargetIds"/> is null.
        /// </exception>
        public DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                    WorkingMode initialWorkingMode,
                                    IEnumerable<int> supportedTargetIds,
                                    int initialTargetId)
            : this(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.PrismId)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported modes of this target</param>
        /// <param name="initialWorkingMode">Initial working mode</param>
        /// <param name="supportedTargetIds">List of supported check target IDs</param>
        /// <param name="initialTargetId">Initial check target ID</param>
        /// <exception cref="T:System.ArgumentException">
        /// <paramref name="initialWorkingMode"/> is not in the list of <paramref name="supportedWorkingModes"/>.
        /// <para/>
        /// OR
        /// <para/>
        /// <paramref name="initialTargetId"/> is not in the list of <paramref name="supportedTargetIds"/>.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="supportedWorkingModes"/> or <paramref name="supportedTargetIds"/> is null.
        /// </exception>
        internal DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                    WorkingMode initialWorkingMode,
                                    IEnumerable<int> supportedTargetIds,
                                    int initialTargetId,
                                    TargetType type)
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Stored as given, not copied, and set before TargetId, because that setter checks
            // against it. A null sequence makes the check throw ArgumentNullException; an empty
            // one rejects every ID, so construction throws ArgumentException.
            _supportedTargetIds = supportedTargetIds;
            TargetId = initialTargetId;
        }
        #endregion

        #region IPrismIdTarget members
         /// <summary>
         /// After construction this always holds an ID that was in the supported sequence when it
         /// was assigned.
         /// </summary>
         private int _current_targetId;

        /// <summary>
        /// Target ID.
        /// </summary>
        /// <exception cref="T:System.ArgumentException"><paramref name="value"/> is not in the list of supported target ID's.</exception>
        public int TargetId
        {
            get
            {
                return (_current_targetId);
            }
            set
            {
                // Enumerable.Contains uses default int equality, so duplicate IDs in the sequence
                // change nothing. The sequence is enumerated again on each assignment, so later
                // changes to the caller's source affect later checks.
                if (_supportedTargetIds.Contains(value) == false)
                {
                    throw new ArgumentException("Value is not in list of supported target ID's.", "value");
                }

                _current_targetId = value;
            }
        }

        /// <summary>
        /// List supported target id's of this target.
        /// </summary>
        /// <returns>List of supported check target ID's</returns>
        public IEnumerable<int> ListSupportedTargetIds()
        {
            // Returns the stored sequence itself, the same object that was passed to the
            // constructor.
            return (_supportedTargetIds);
        }

        private readonly IEnumerable<int> _supportedTargetIds;

        #endregion
    }
}
