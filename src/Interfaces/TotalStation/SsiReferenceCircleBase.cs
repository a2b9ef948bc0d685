/*
 * Abstract base for setting the reference circle's horizontal angle, tagged with the
 * ReferenceCircle interface type. Only the synchronous setter is abstract. The Begin/End pair
 * passes horizontalAngle through AsyncHelper to that setter.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiReferenceCircleBase : ISsiReferenceCircle
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.ReferenceCircle;

        public abstract void SetHorizontalAngle(double horizontalAngle);

        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(SetHorizontalAngle, horizontalAngle, callback, state);
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback)
            => BeginSetHorizontalAngle(horizontalAngle, callback, null);

        /// <summary>
        /// The setter returns nothing, so this End call yields no value.
        /// </summary>
        public virtual void EndSetHorizontalAngle(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);
    }
}
