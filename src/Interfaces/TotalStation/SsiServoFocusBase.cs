/*
 * Abstract base for servo focus, tagged with the ServoFocus interface type. Subclasses supply the
 * synchronous SetFocusDistance. The Begin/End pair passes the slope distance through AsyncHelper
 * to that method and returns no value.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiServoFocusBase : ISsiServoFocus
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.ServoFocus;

        public abstract void SetFocusDistance(double slopeDistance);

        /// <summary>
        /// The distance travels with the delegate into BeginMethod.
        /// </summary>
        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback asyncCallback, object state)
            => AsyncHelper.BeginMethod(SetFocusDistance, slopeDistance, asyncCallback, state);

        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback)
            => BeginSetFocusDistance(slopeDistance, callback, null);

        public virtual void EndSetFocusDistance(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);
    }
}
