/*
 * Gives each target representation one TargetType value. Derived constructors pass their type up
 * through the protected constructor, and the property only exposes it for reading.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Base for all default target representations.
    /// </summary>
    public abstract class DefaultTargetBase : ITarget
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        protected DefaultTargetBase(TargetType type)
        {
            TargetType = type;
        }
        #endregion

        #region ITarget members

        private TargetType _target_type;

        /// <summary>
        /// Type of target.
        /// </summary>
        public TargetType TargetType
        {
            get
            {
                return (_target_type);
            }
            // The setter is private and only the constructor calls it, so a target's type never
            // changes after construction.
            private set
            {
                _target_type = value;
            }
        }
        #endregion
    }
}
