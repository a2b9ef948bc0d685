// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces): declarations and value carriers only,
// written from their callers in src/.
using System;

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>
    /// Base of every SSI interface.
    /// </summary>
    public interface ISsiInterface
    {
        /// <summary>
        /// Gets the type of this interface.
        /// </summary>
        InterfaceType InterfaceType { get; }
    }

    /// <summary>
    /// State of a stream of values.
    /// </summary>
    public enum StreamingState
    {
        /// <summary>No stream is connected.</summary>
        Disconnected,

        /// <summary>Values are streaming.</summary>
        Streaming
    }

    /// <summary>
    /// Carries the new state of a stream.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="state">The new streaming state.</param>
        public StreamingStateChangedEventArgs(StreamingState state)
        {
            State = state;
        }

        /// <summary>
        /// The new streaming state.
        /// </summary>
        public StreamingState State { get; private set; }
    }
}
