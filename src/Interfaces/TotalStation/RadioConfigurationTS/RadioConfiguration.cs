using System;
using Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS;
using System.Globalization;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Radio configuration settings implementation
    /// </summary>
    public class RadioConfiguration : IRadioConfigurationTS
    {
        /// <summary>
        /// Backing fields let the Channel and NetworkId setters check ranges before storing a
        /// value.
        /// </summary>
        private int _channel;
        private int _networkId;

        /// <summary>
        /// Creates a new instance of a RadioConfiguration class with specified mode, ChannelMinimum, ChannelMaximum
        /// </summary>
        /// <param name="mode">Radio mode to use.</param>
        /// <param name="channelMin">Minimum channel.</param>
        /// <param name="channelMax">Maximum channel.</param>
        /// <param name="networkMin">Minimum network id.</param>
        /// <param name="networkMax">Maximum network id.</param>
        /// <param name="channel">Channel to use.</param>
        /// <param name="networkId">Network id to use.</param>
        public RadioConfiguration(RadioMode mode, int channelMin, int channelMax, int networkMin, int networkMax, int channel, int networkId)
        {
            Mode = mode;
            ChannelMinimum = channelMin;
            ChannelMaximum = channelMax;
            NetworkIdMinimum = networkMin;
            NetworkIdMaximum = networkMax;
            // These assignments write the fields directly and skip the setters' range checks. An
            // out-of-range starting channel or network id is therefore accepted. Min greater than
            // max is not rejected either, and then every later set throws.
            _channel = channel;
            _networkId = networkId;
        }

        #region Properties

        /// <summary>
        /// Mode of the Radio
        /// </summary>
        public RadioMode Mode { get; private set; }

        /// <summary>
        /// Minimum Channel
        /// </summary>
        public int ChannelMinimum { get; private set; }
        
        /// <summary>
        /// Maximum Channel
        /// </summary>
        public int ChannelMaximum { get; private set; }

        /// <summary>
        /// Minimum Network ID
        /// </summary>
        public int NetworkIdMinimum { get; private set; }
        
        /// <summary>
        /// Maximum Network ID
        /// </summary>
        public int NetworkIdMaximum { get; private set; }
        #endregion

        #region IRadioConfigurationTS Members

        /// <summary>
        /// Channel of the Radio
        /// </summary>
        public virtual int Channel
        {
            get
            {
                return this._channel;
            }

            set
            {
                // Both bounds are inclusive. For example, with min 1 and max 10, values 1 and 10
                // are stored, while 0 and 11 throw, leaving the old channel in place.
                if (value < ChannelMinimum || value > ChannelMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", 
                        String.Format(CultureInfo.InvariantCulture, "Channel must be between {0} and {1}; observed: {2}", 
                            ChannelMinimum,
                            ChannelMaximum,
                            value));
                }
                
                this._channel = value;
            }
        }

        /// <summary>
        /// Network Id of the Radio
        /// </summary>
        public virtual int NetworkId
        {
            get
            {
                return this._networkId;
            }

            set
            {
                // Same inclusive rule as Channel. On failure the exception is thrown before the
                // field is touched, so the previous network id stays.
                if (value < NetworkIdMinimum || value > NetworkIdMaximum)
                {
                    throw new ArgumentOutOfRangeException("value",
                        String.Format(CultureInfo.InvariantCulture,
                            "NetworkId must be between {0} and {1}.", 
                            NetworkIdMinimum,
                            NetworkIdMaximum));
                }
                
                this._networkId = value;
            }
        }
        #endregion    
    }
}
