/*
 * Abstract base for laser plummet brightness, tagged with the LaserPlummet interface type.
 * Subclasses supply the synchronous setter and getter. The Begin/End pairs wrap them through
 * AsyncHelper, passing the brightness value along on the set path.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiLaserPlummetBase : ISsiLaserPlummet
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.LaserPlummet;

        /// <summary>
        /// The base applies no range check, so any limits on brightness are left to the
        /// implementation.
        /// </summary>
        public abstract void SetBrightness(int brightness);

        public abstract int GetBrightness();

        public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(SetBrightness, brightness, callback, state);

        public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback)
            => BeginSetBrightness(brightness, callback, null);

        public virtual void EndSetBrightness(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);

        public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(GetBrightness, callback, state);

        public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback)
            => BeginGetBrightness(callback, null);

        /// <summary>
        /// The type argument int matches the return type of GetBrightness.
        /// </summary>
        public virtual int EndGetBrightness(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<int>(asyncResult);
    }
}
