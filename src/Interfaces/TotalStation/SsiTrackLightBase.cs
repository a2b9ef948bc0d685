/*
 * Abstract base for track light control, tagged with the TrackLight interface type. Subclasses
 * list the supported states and read and set the current state. IsSupported checks against that
 * list. The Begin/End pairs wrap the getter and setter through AsyncHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiTrackLightBase : ISsiTrackLight
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.TrackLight;

        public abstract IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        public abstract TrackLightState GetTrackLightState();

        public abstract void SetTrackLightState(TrackLightState state);

        /// <summary>
        /// Re-enumerates ListSupportedTrackLightStates on each call. An empty list makes every
        /// state unsupported.
        /// </summary>
        public virtual bool IsSupported(TrackLightState state) => ListSupportedTrackLightStates().Contains(state);

        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(GetTrackLightState, callback, state);

        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback)
            => BeginGetTrackLightState(callback, null);

        public virtual TrackLightState EndGetTrackLightState(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<TrackLightState>(asyncResult);

        /// <summary>
        /// The light state is named trackLightState because state here is the async user object
        /// forwarded to BeginMethod. Mixing the two up would pass the wrong value.
        /// </summary>
        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(SetTrackLightState, trackLightState, callback, state);

        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback)
            => BeginSetTrackLightState(trackLightState, callback, null);

        public virtual void EndSetTrackLightState(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);
    }
}
