using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// The ISsiTracking controller for this Total Station instrument.
	/// </summary>
	public abstract class SsiTrackingBase : ISsiTracking
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SsiTrackingBase"/> class.
		/// </summary>
		protected SsiTrackingBase()
		{
			// Set through the field, not the property, so no event is raised while the object is
			// being constructed.
			_mTrackingState = TrackingState.Stopped;
		}

		#region IInterfaceSummary members
		/// <summary>
		/// Gets the type of this interface.
		/// </summary>
		public InterfaceType InterfaceType { get { return InterfaceTypeTotalStation.Tracking; } }
		#endregion

		/// <summary>
		/// Lists the supported tracking modes.
		/// </summary>
		/// <returns>The supported tracking modes.</returns>
		public abstract IEnumerable<TrackingMode> ListSupportedTrackingModes();

		/// <summary>
		/// Determines whether this target is supported by the Total Station.
		/// </summary>
		/// <param name="target">The target to test.</param>
		/// <returns>true when supported, false otherwise.</returns>
		public abstract bool IsTargetSupported(ITarget target);

		/// <summary>
		/// Determines whether this target is supported by the Total Station.
		/// </summary>
		/// <param name="target">The target to test.</param>
		/// <param name="speed">The speed to test.</param>
		/// <returns>true when supported, false otherwise.</returns>
		public abstract bool IsTargetSupported(ITarget target, TrackingMode speed);

		#region TrackingState members
		/// <summary>
		/// Written only through the TrackingState setter after construction.
		/// </summary>
		private TrackingState _mTrackingState;
		/// <summary>
		/// Replaced only as a whole by the compare-exchange loops below. Delegates are immutable,
		/// so readers always see a complete list.
		/// </summary>
		private EventHandler<TrackingStateChangedEventArgs> _trackingStateChanged;
		/// <summary>
		/// EventHandler that gets fired when the TrackingState is changed.
		/// </summary>
		public virtual event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged
		{
			add
			{
				// Lock-free subscribe. Combine builds a new list from the value just read, and
				// CompareExchange stores it only if the field still holds that value. Otherwise
				// the loop retries with the newer list, so a concurrent add or remove is not lost.
				EventHandler<TrackingStateChangedEventArgs> handler;
				EventHandler<TrackingStateChangedEventArgs> original = _trackingStateChanged;
				do
				{
					handler = original;
					// Combining with a null handler yields just the value, so the first subscriber
					// needs no special case.
					var combined = (EventHandler<TrackingStateChangedEventArgs>) Delegate.Combine(handler, value);
					original = System.Threading.Interlocked.CompareExchange(ref _trackingStateChanged, combined, handler);
				}
				while (handler != original);
			}
			remove
			{
				// Same retry loop for unsubscribe. Remove drops the last occurrence of the value,
				// leaves the list unchanged if the value is absent, and yields null when the last
				// handler goes.
				EventHandler<TrackingStateChangedEventArgs> handler;
				EventHandler<TrackingStateChangedEventArgs> original = _trackingStateChanged;
				do
				{
					handler = original;
					var removed = (EventHandler<TrackingStateChangedEventArgs>) Delegate.Remove(handler, value);
					original = System.Threading.Interlocked.CompareExchange(ref _trackingStateChanged, removed, handler);
				}
				while (handler != original);
			}
		}
		/// <summary>
		/// Gets the current TrackingState.
		/// </summary>
		public virtual TrackingState TrackingState
		{
			get { return _mTrackingState; }
			protected set
			{
				// The field is updated before handlers run, so handlers read the new state. The
				// event is raised on every set, even when the value is unchanged.
				_mTrackingState = value;
				// Handlers run synchronously on the setter's thread. An exception from a handler
				// reaches the setter's caller after the state has already changed.
				OnTrackingStateChanged(this, new TrackingStateChangedEventArgs(value));	
			}
		}
		private void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
		{
			// Copied to a local so that an unsubscribe which nulls the field between the check and
			// the call cannot cause a NullReferenceException.
			var handler = _trackingStateChanged;
			if (handler != null)
				{
					handler(sender, e);
				}
		}
		#endregion

		#region NewTrackingObservations
		/// <summary>
		/// Managed by the same compare-exchange pattern as the tracking-state event.
		/// </summary>
		private EventHandler<TrackingObservationsEventArgs> _newTrackingObservations;
		/// <summary>
		/// EventHandler that gets fired when there are new observations to report.
		/// </summary>
		public virtual event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations
		{
			add
			{
				// Retries until no other add or remove has slipped in between reading and storing
				// the list.
				EventHandler<TrackingObservationsEventArgs> handler;
				EventHandler<TrackingObservationsEventArgs> original = _newTrackingObservations;
				do
				{
					handler = original;
					var combined = (EventHandler<TrackingObservationsEventArgs>) Delegate.Combine(handler, value);
					original = System.Threading.Interlocked.CompareExchange(ref _newTrackingObservations, combined, handler);
				}
				while (handler != original);
			}
			remove
			{
				// Unsubscribing a handler that was never added is a no-op. Removing the last
				// handler leaves null.
				EventHandler<TrackingObservationsEventArgs> handler;
				EventHandler<TrackingObservationsEventArgs> original = _newTrackingObservations;
				do
				{
					handler = original;
					var removed = (EventHandler<TrackingObservationsEventArgs>) Delegate.Remove(handler, value);
					original = System.Threading.Interlocked.CompareExchange(ref _newTrackingObservations, removed, handler);
				}
				while (handler != original);
			}
		}

		/// <summary>
		/// Raises the <see cref="NewTrackingObservations"/> event.
		/// </summary>
		/// <param name="e">The <see cref="TrackingObservationsEventArgs"/> instance containing the event data.</param>
		protected virtual void OnNewTrackingObservations(TrackingObservationsEventArgs e)
		{
			// Local copy for the same null-race reason as OnTrackingStateChanged. The sender is
			// always this instance.
			var handler = _newTrackingObservations;
			if (handler != null)
				{
					handler(this, e);
				}
		}
		#endregion

		#region IsSupported
		/// <summary>
		/// Determines whether the specified tracking mode is supported.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns>
		/// true when supported, false otherwise.
		/// </returns>
		public virtual bool IsSupported(TrackingMode mode) { return ListSupportedTrackingModes().Contains(mode); }
		#endregion

		#region BeginStartTracking / EndStartTracking
		/// <summary>
		/// IAsyncResult version of StartTracking.
		/// </summary>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <param name="state">User asynchronous state.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStartTracking(AsyncCallback callback, object state) { return AsyncHelper.BeginMethod(StartTracking, callback, state); }

		/// <summary>
		/// IAsyncResult version of StartTracking.
		/// </summary>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStartTracking(AsyncCallback callback) { return BeginStartTracking(callback, null); }

		/// <summary>
		/// IAsyncResult version of StartTracking.
		/// </summary>
		/// <param name="speed">The speed.</param>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <param name="state">User asynchronous state.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state) { return AsyncHelper.BeginMethod(StartTracking, speed, callback, state); }

		/// <summary>
		/// IAsyncResult version of StartTracking.
		/// </summary>
		/// <param name="speed">The speed.</param>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback) { return BeginStartTracking(speed, callback, null); }

		/// <summary>
		/// Complete IAsyncResult for StartTracking.
		/// </summary>
		/// <param name="asyncResult">Async Result.</param>
		public virtual void EndStartTracking(IAsyncResult asyncResult) { AsyncHelper.EndMethod(asyncResult); }
		#endregion

		#region BeginStopTracking / EndStopTracking
		/// <summary>
		/// IAsyncResult version of StopTracking.
		/// </summary>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <param name="state">User asynchronous state.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStopTracking(AsyncCallback callback, object state) { return AsyncHelper.BeginMethod(StopTracking, callback, state); }

		/// <summary>
		/// IAsyncResult version of StopTracking.
		/// </summary>
		/// <param name="callback">Function to call when operation completes.</param>
		/// <returns>IAsyncResult</returns>
		public virtual IAsyncResult BeginStopTracking(AsyncCallback callback) { return BeginStopTracking(callback, null); }

		/// <summary>
		/// Complete IAsyncResult for StopTracking.
		/// </summary>
		/// <param name="asyncResult">Async Result.</param>
		public virtual void EndStopTracking(IAsyncResult asyncResult) { AsyncHelper.EndMethod(asyncResult); }
		#endregion

		/// <summary>
		/// Starts the tracking.
		/// </summary>
		public abstract void StartTracking();

		/// <summary>
		/// Starts the tracking with speed.
		/// </summary>
		/// <param name="speed">The speed.</param>
		public abstract void StartTracking(TrackingMode speed);

		/// <summary>
		/// Stops the tracking.
		/// </summary>
		public abstract void StopTracking();
	}
}
