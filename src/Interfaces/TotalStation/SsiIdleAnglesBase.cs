/*
 * Abstract base for idle-angle reads and streaming, tagged with the IdleAngles interface type.
 * Subclasses supply the single read and the start/stop streaming calls; each is also exposed as a
 * Begin/End pair through AsyncHelper. The class carries two events. StreamingStateChanged is
 * raised from the protected CurrentStreamingState setter. IdleAnglesChanged is raised when a
 * subclass calls OnIdleAnglesChanged with new angles.
 */
using System;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiIdleAnglesBase : ISsiIdleAngles
    {
        /// <summary>
        /// Reports Disconnected until a subclass assigns CurrentStreamingState.
        /// </summary>
        private StreamingState _currentStreamingState = StreamingState.Disconnected;
        private EventHandler<StreamingStateChangedEventArgs> _streamingStateChanged;

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.IdleAngles;

        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add { _streamingStateChanged += value; }
            remove { _streamingStateChanged -= value; }
        }

        public StreamingState CurrentStreamingState
        {
            get { return _currentStreamingState; }
            // Only subclasses can change the state. There is no equality check, so assigning the
            // current value again still raises StreamingStateChanged.
            protected set
            {
                _currentStreamingState = value;
                // The field is written before the event fires, so handlers that read
                // CurrentStreamingState see the new value.
                OnStreamStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        private void OnStreamStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null to invoke.
            var handler = _streamingStateChanged;
            if (handler != null)
                handler(sender, e);
        }

        public abstract SphericalAngles GetIdleAngles();

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(GetIdleAngles, callback, state);

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback)
            => BeginGetIdleAngles(callback, null);

        public virtual SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<SphericalAngles>(asyncResult);

        /// <summary>
        /// The base does not touch CurrentStreamingState here or in StopStreamingIdleAngles. An
        /// implementation must set the state itself for StreamingStateChanged to fire.
        /// </summary>
        public abstract void StartStreamingIdleAngles();

        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
            => AsyncHelper.BeginMethod(StartStreamingIdleAngles, asyncCallback, state);

        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback)
            => BeginStartStreamingIdleAngles(asyncCallback, null);

        public virtual void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);

        public abstract void StopStreamingIdleAngles();

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
            => AsyncHelper.BeginMethod(StopStreamingIdleAngles, asyncCallback, state);

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback)
            => BeginStopStreamingIdleAngles(asyncCallback, null);

        public virtual void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);

        #region ISsiIdleAngles Event Handlers

        private EventHandler<IdleAnglesEventArgs> IdleAnglesHandler;

        /// <summary>
        /// Virtual event with explicit accessors backed by IdleAnglesHandler. Subscribers are
        /// notified only through OnIdleAnglesChanged.
        /// </summary>
        public virtual event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged
        {
            add { IdleAnglesHandler += value; }
            remove { IdleAnglesHandler -= value; }
        }

        /// <summary>
        /// The sender is passed through as given rather than replaced with this.
        /// </summary>
        protected virtual void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            var idleAnglesHandler = IdleAnglesHandler;
            if (idleAnglesHandler != null) idleAnglesHandler(sender, e);
        }

        #endregion
    }
}
