using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Base implementation of a total station radio configuration interface
    /// </summary>
    public abstract class SsiRadioConfigurationTSBase : ISsiRadioConfigurationTS
    {
        /// <summary>
        /// Radio modes supported
        /// </summary>
        public abstract IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <summary>
        /// Create a RadioConfiguration
        /// </summary>
        /// <param name="mode"></param>
        public abstract IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);

        /// <summary>
        /// Gets the current setting of the Telemetry Radio.
        /// </summary>
        /// <returns></returns>
        public abstract IRadioConfigurationTS GetRadioConfiguration();

                
        /// <summary>
        /// Sets the Radio.
        /// </summary>
        public abstract void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);

        /// <summary>
        /// Checks whether the radio mode is supported
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual bool IsSupported(RadioMode mode)
        {
            // ListSupportedRadioModes is called again on every check. Contains uses default
            // equality for RadioMode.
            return ListSupportedRadioModes().Contains(mode);
        }

        /// <summary>
        /// Begin the asynchronous Get Radio settings
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <param name="state"></param>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // The configuration is only available by passing the returned IAsyncResult to
            // EndGetRadioConfiguration.
            return AsyncHelper.BeginMethod<IRadioConfigurationTS>(GetRadioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Begin the asynchronous get with specified callback
        /// </summary>
        /// <param name="asyncCallback"></param>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            // Passes null as the state object for callers that need none.
            return BeginGetRadioConfiguration(asyncCallback, null);
        }
        
        /// <summary>
        /// Ends the asynchronous Get
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            // The type argument must match the one used in BeginGetRadioConfiguration to get the
            // IRadioConfigurationTS back.
            return AsyncHelper.EndMethod<IRadioConfigurationTS>(asyncResult);
        }
        
        /// <summary>
        /// Starts an asynchronous operation to set radio settings.
        /// </summary>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration,
                                                                AsyncCallback asyncCallback, object state)
        {
            // Here the type argument describes the parameter handed to SetRadioConfiguration, not
            // a result, because that method returns nothing.
            return AsyncHelper.BeginMethod<IRadioConfigurationTS>(SetRadioConfiguration, radioConfiguration,
                                                                  asyncCallback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation to set radio settings.
        /// </summary>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration,
                                                                AsyncCallback asyncCallback)
        {
            // Passes null as the state object for callers that need none.
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }
        
        /// <summary>
        /// Ends an asynchronous operation to set radio settings
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Uses the untyped EndMethod because a set yields no value. Call it with the
            // IAsyncResult from BeginSetRadioConfiguration.
            AsyncHelper.EndMethod(asyncResult);
        }

        #region Interface Type

        /// <summary>
        /// The interface type
        /// </summary>
        public InterfaceType InterfaceType
        {
            // Not virtual, so every derived radio configuration reports this same interface type.
            get { return InterfaceTypeTotalStation.RadioConfigurationTS; }
        }
        #endregion
    }
}
