// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS):
// declarations only, written from their callers in src/.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Mode of the telemetry radio.
    /// </summary>
    public enum RadioMode
    {
        /// <summary>The internal radio.</summary>
        Internal,

        /// <summary>An external radio.</summary>
        External
    }

    /// <summary>
    /// Settings of the telemetry radio.
    /// </summary>
    public interface IRadioConfigurationTS
    {
        /// <summary>Mode of the radio.</summary>
        RadioMode Mode { get; }

        /// <summary>Minimum channel.</summary>
        int ChannelMinimum { get; }

        /// <summary>Maximum channel.</summary>
        int ChannelMaximum { get; }

        /// <summary>Minimum network ID.</summary>
        int NetworkIdMinimum { get; }

        /// <summary>Maximum network ID.</summary>
        int NetworkIdMaximum { get; }

        /// <summary>Channel of the radio.</summary>
        int Channel { get; set; }

        /// <summary>Network ID of the radio.</summary>
        int NetworkId { get; set; }
    }

    /// <summary>
    /// Configuration of the telemetry radio of a total station.
    /// </summary>
    public interface ISsiRadioConfigurationTS : ISsiInterface
    {
        /// <summary>Lists the supported radio modes.</summary>
        IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <summary>Determines whether the radio mode is supported.</summary>
        bool IsSupported(RadioMode mode);

        /// <summary>Creates a radio configuration for the mode.</summary>
        IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);

        /// <summary>Gets the current radio configuration.</summary>
        IRadioConfigurationTS GetRadioConfiguration();

        /// <summary>Sets the radio configuration.</summary>
        void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);

        /// <summary>Begins <see cref="GetRadioConfiguration"/>.</summary>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state);

        /// <summary>Begins <see cref="GetRadioConfiguration"/>.</summary>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback);

        /// <summary>Ends <see cref="GetRadioConfiguration"/>.</summary>
        IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="SetRadioConfiguration"/>.</summary>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state);

        /// <summary>Begins <see cref="SetRadioConfiguration"/>.</summary>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback);

        /// <summary>Ends <see cref="SetRadioConfiguration"/>.</summary>
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
