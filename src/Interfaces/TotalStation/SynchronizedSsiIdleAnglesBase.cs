using System;
using System.Threading;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Synchronized base implementation of a stream of idle angles interface.
    /// With this base class you may have a good synchronized and asynchronized interface just by overriding the <see cref="GetIdleAnglesSynchronized"/>, <see cref="StartStreamingIdleAnglesSynchronized"/> and <see cref="StopStreamingIdleAnglesSynchronized"/> result methods.
    /// </summary>
    /// <remarks>
    /// The methods <see cref="StartStreamingIdleAnglesSynchronized"/> and <see cref="StopStreamingIdleAnglesSynchronized"/> must be implemented so that is valid to
    /// call <see cref="StartStreamingIdleAnglesSynchronized"/> immediately from <see cref="StopStreamingIdleAnglesSynchronized"/>.
    /// </remarks>
    public abstract class SynchronizedSsiIdleAnglesBase : SsiIdleAnglesBase
    {
        #region Private fields

        /// <summary>
        /// Signalled when the most recent start has finished. Stop waits on it, so start and stop
        /// never overlap. It is null after a stop, or before any start.
        /// </summary>
        private ManualResetEvent _lastOperation;

        #endregion

        #region Methods to be implemented in derived class

        /// <summary>
        /// Gets idle angles in synchronized fashion.
        /// </summary>
        /// <remarks>
        /// Note: May be called repeatedly without <see cref="StartStreamingIdleAnglesSynchronized"/> having been called.
        /// </remarks>
        protected abstract SphericalAngles GetIdleAnglesSynchronized();

        /// <summary>
        /// Starts a stream of idle angles in synchronized fashion.
        /// </summary>
        protected abstract void StartStreamingIdleAnglesSynchronized();

        /// <summary>
        /// Stops a stream of idle angles in synchronized fashion.
        /// </summary>
        protected abstract void StopStreamingIdleAnglesSynchronized();

        #endregion

        #region Overrides from SsiIdleAnglesBase

        /// <summary>
        /// Begins an async operation to get the idle angles of the device.
        /// </summary>
        /// <param name="callback">The AsyncCallback to call when the asynchronous operation completes.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous operation.</returns>
        public sealed override IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
        {
            // Sealed so derived classes supply only the Synchronized methods. The asynchronous
            // path stays the base class's.
            return base.BeginGetIdleAngles(callback, state);
        }

        /// <summary>
        /// Begins an async operation to stop the streaming of idle angles.
        /// </summary>
        /// <param name="asyncCallback">The AsyncCallback to call when the asynchronous stop completes.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous stop request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous stop.</returns>
        public sealed override IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            return base.BeginStopStreamingIdleAngles(asyncCallback, state);
        }

        /// <summary>
        /// Waits for the pending asynchronous operation to complete idle angles and returns the result.
        /// <para/>
        /// <para>
        /// Call EndGetIdleAngles to retrieve the result of the asynchronous operation.
        /// It blocks until the pending async result to complete.
        /// </para>
        /// <para/>
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request for which to wait for the result.</param>
        /// <returns>The idle angles of the device..</returns>
        public sealed override SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
        {
            return base.EndGetIdleAngles(asyncResult);
        }

        /// <summary>
        /// Waits for the pending asynchronous operation to start streaming idle angles and returns the result.
        /// <para/>
        /// <para>
        /// Call EndStartStreamingIdleAngles to retrieve the result of the asynchronous operation.
        /// It blocks until the pending async result to complete.
        /// </para>
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request for which to wait for the result.</param>
        public sealed override void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
        {
            base.EndStartStreamingIdleAngles(asyncResult);
        }

        /// <summary>
        /// Waits for the pending asynchronous operation to stop streaming idle angles and returns the result.
        /// <para/>
        /// <para>
        /// Call EndStopStreamingIdleAngles to retrieve the result of the asynchronous operation.
        /// It blocks until the pending async result to complete.
        /// </para>
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request for which to wait for the result.</param>
        public sealed override void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
        {
            base.EndStopStreamingIdleAngles(asyncResult);
        }

        /// <summary>
        /// Begins an async operation to start the streaming of idle angles.
        /// </summary>
        /// <param name="asyncCallback">The AsyncCallback to call when the asynchronous start completes.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous start request from other
        /// requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous start.</returns>
        public sealed override IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            // Read once into a local, so the wait and the close act on the same event.
            ManualResetEvent lastOperation = _lastOperation;
            if (lastOperation != null)
            {
                // A new start waits until the previous start has returned.
                lastOperation.WaitOne();
                lastOperation.Close();
            }

            // A fresh unsignalled event, so a stop issued from now on waits until a start sets it.
            _lastOperation = new ManualResetEvent(false);

            return base.BeginStartStreamingIdleAngles(asyncCallback, state);
        }


        /// <summary>
        /// Gets idle angles of the device synchronously.
        /// </summary>
        /// <returns>The idle spherical angles of the device.</returns>
        public sealed override SphericalAngles GetIdleAngles()
        {
            // Not guarded by the start/stop event. The derived method must allow calls while no
            // stream is running.
            return GetIdleAnglesSynchronized();
        }

        /// <summary>
        ///  Start a stream of idle angles of the device synchronously.
        /// </summary>
        /// <remarks>
        /// Once the stream has been started idle angles will begin arriving as <see cref="SsiIdleAnglesBase.IdleAnglesChanged"/> events.
        /// </remarks>
        public sealed override void StartStreamingIdleAngles()
        {
            // Created here when no Begin call has prepared one.
            if (_lastOperation == null)
            {
                _lastOperation = new ManualResetEvent(false);
            }

            ManualResetEvent lastOperation = _lastOperation;
            // Reset so that a concurrent stop blocks until this start returns.
            lastOperation.Reset();
            try
            {
                StartStreamingIdleAnglesSynchronized();
            }
            finally
            {
                // Set in finally, so a start that throws still releases a waiting stop.
                lastOperation.Set();
            }
        }

        /// <summary>
        /// Stop the stream of idle angles of the device synchronously.
        /// </summary>
        /// <remarks>
        /// The <see cref="SsiIdleAnglesBase.IdleAnglesChanged"/> event will no longer be triggered.
        /// The stream may be restarted by calling <see cref="SynchronizedSsiIdleAnglesBase.StartStreamingIdleAngles"/>
        /// </remarks>
        public sealed override void StopStreamingIdleAngles()
        {
            // Read once, so the wait, the close and the compare-exchange all act on the same
            // event.
            ManualResetEvent lastOperation = _lastOperation;
            if (lastOperation != null)
            {
                // Lets a running start finish before the stream is stopped.
                lastOperation.WaitOne();
                lastOperation.Close();

                // Cleared only if the field still holds the event just closed. A newer event
                // stored by a concurrent start is kept.
                Interlocked.CompareExchange(ref _lastOperation, null, lastOperation);
            }

            // Called even when no start has run. The class remarks require start to be valid right
            // after this returns.
            StopStreamingIdleAnglesSynchronized();
        }

        /// <summary>
        /// Sealed so derived classes cannot change how IdleAnglesChanged is raised. It only
        /// forwards to the base.
        /// </summary>
        protected sealed override void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            base.OnIdleAnglesChanged(sender, e);
        }
        #endregion
    }
}
