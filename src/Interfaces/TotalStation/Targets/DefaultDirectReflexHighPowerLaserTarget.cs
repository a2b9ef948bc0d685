using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default direct reflex high power laser target representation
    /// </summary>
    public class DefaultDirectReflexHighPowerLaserTarget : DefaultDirectReflexTarget, IDirectReflexHighPowerLaserTarget
    {
        #region Private fields
        private double _laserOffset;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="laserOffset">Laser offset</param>
        public DefaultDirectReflexHighPowerLaserTarget(double laserOffset)
            : base(TargetType.DirectReflexHighPower)
        {
            // Set only here, because the setter is private and does no range check. The base
            // constructor chain leaves IsLaserSupported true for this type.
            LaserOffset = laserOffset;
        }
        #endregion

        /// <summary>
        /// Laser offset.
        /// </summary>
        public double LaserOffset
        {
            get
            {
                return _laserOffset;
            }
            private set
            {
                _laserOffset = value;
            }
        }
    }
}
