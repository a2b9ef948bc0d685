/*
 * Abstract base for reading and writing a horizontal angle offset, tagged with the
 * HorizontalAngleAdjustment interface type. Subclasses supply the synchronous setter and getter.
 * The Begin/End pairs wrap each of them through AsyncHelper, so asynchronous callers reach the
 * same subclass code.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiHorizontalAngleAdjustmentBase : ISsiHorizontalAngleAdjustment
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.HorizontalAngleAdjustment;

        public abstract void SetHorizontalAngleOffset(double horizontalAngleOffset);

        public abstract double GetHorizontalAngleOffset();

        /// <summary>
        /// Uses the BeginMethod overload that takes an argument, so horizontalAngleOffset is handed
        /// along with the delegate to SetHorizontalAngleOffset.
        /// </summary>
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(SetHorizontalAngleOffset, horizontalAngleOffset, callback, state);

        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback)
            => BeginSetHorizontalAngleOffset(horizontalAngleOffset, callback, null);

        public virtual void EndSetHorizontalAngleOffset(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(GetHorizontalAngleOffset, callback, state);

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback)
            => BeginGetHorizontalAngleOffset(callback, null);

        /// <summary>
        /// The type argument double matches the return type of GetHorizontalAngleOffset, which this
        /// pair wraps.
        /// </summary>
        public virtual double EndGetHorizontalAngleOffset(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<double>(asyncResult);
    }
}
