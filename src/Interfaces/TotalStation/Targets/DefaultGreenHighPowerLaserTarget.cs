/*
 * Holds the settings of a green high power laser target: a laser mode and a distance that callers
 * may read and change freely, and a state that changes only through SetState. The base constructor
 * tags each instance with TargetType.GreenHighPowerLaser, so code that switches on TargetType can
 * tell it apart from other targets.
 */
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Green High Power Laser Target representation.
    /// </summary>
    public class DefaultGreenHighPowerLaserTarget : DefaultTargetBase, IGreenHighPowerLaserTarget
    {
        #region Privates
        private GreenHighPowerLaserMode _current_mode;
        private double _current_distance;
        /// <summary>
        /// The constructor never assigns this, so State reads as the enum's default value until
        /// SetState is first called.
        /// </summary>
        private GreenHighPowerLaserState _current_state;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mode">Initial green laserpointer mode</param>
        /// <param name="distance">Initial distance 
        /// </param> 
        public DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode mode, double distance)
            : base(TargetType.GreenHighPowerLaser)
        {
            // Both values are stored without checks, so any mode and any double distance,
            // including a negative one, are accepted here and by the public setters.
            LaserMode = mode;
            Distance = distance;
        }
        #endregion

        /// <summary>
        /// Set Green Laserpointer State
        /// </summary>
        /// <param name="state">State</param>
        public void SetState(GreenHighPowerLaserState state)
        {
            // The State setter is private, so this method is the only way for outside code to
            // change the state.
            State = state;
        }

        /// <summary>
        /// LaserMode
        /// </summary>
        public GreenHighPowerLaserMode LaserMode
        {
            get
            {
                return _current_mode;
            }
            set
            {
                _current_mode = value;
            }
        }

        /// <summary>
        /// Distance
        /// </summary>
        public double Distance
        {
            get
            {
                return _current_distance;
            }
            set
            {
                _current_distance = value;
            }
        }

        /// <summary>
        /// Current State
        /// </summary>
        public GreenHighPowerLaserState State
        {
            get
            {
                return _current_state;
            }
            private set
            {
                _current_state = value;
            }
        }
    }
}
