using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Direct Reflex Target representation.
    /// </summary>
    public class DefaultDirectReflexTarget : DefaultTargetBase, IDirectReflexTarget
    {
        #region Privates
        /// <summary>
        /// UseLaserPointer and IsLaserSupported are stored independently. Setting one never changes
        /// or checks the other.
        /// </summary>
        private bool _use_laser;
        private bool _isLaserSupported;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultDirectReflexTarget()
            : this(TargetType.DirectReflex)
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DefaultDirectReflexTarget(TargetType type)
            : this(type, true)
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultDirectReflexTarget(bool isLaserSupported)
            : this(TargetType.DirectReflex, isLaserSupported)
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DefaultDirectReflexTarget(TargetType type, bool isLaserSupported)
            : base(type)
        {
            // The parameterless and type-only constructors pass true here, so laser support is on
            // unless the caller passes false. Unlike TargetType, this flag stays publicly
            // settable.
            IsLaserSupported = isLaserSupported;
        }

        #endregion

        /// <summary>
        /// Use Laser pointer.
        /// </summary>
        public bool UseLaserPointer
        {
            get
            {
                return _use_laser;
            }
            set
            {
                _use_laser = value;
            }
        }

        /// <summary>
        /// Indicates whether the target supports the use of a laser pointer.
        /// </summary>
        public bool IsLaserSupported
        {
            get
            {
                return _isLaserSupported;
            }
            set
            {
                 _isLaserSupported = value;
            }
        }
    }
}
