/*
 * Abstract base for reticle illumination, tagged with the Reticle interface type. Subclasses
 * supply the synchronous set and get of the brightness level. The Begin/End pairs wrap each of
 * them through AsyncHelper, passing level along on the set path.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiReticleBase : ISsiReticle
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Reticle;

        /// <summary>
        /// The base applies no range check, so any limits on level are left to the implementation.
        /// </summary>
        public abstract void SetReticleBrightness(int level);

        public abstract int GetReticleBrightness();

        public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(SetReticleBrightness, level, callback, state);

        public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback)
            => BeginSetReticleBrightness(level, callback, null);

        public virtual void EndSetReticleBrightness(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);
        /// <summary>
        /// Pair with EndGetReticleBrightness, which reads the result as an int to match
        /// GetReticleBrightness.
        /// </summary>
        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(GetReticleBrightness, callback, state);

        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback)
            => BeginGetReticleBrightness(callback, null);

        public virtual int EndGetReticleBrightness(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<int>(asyncResult);
    }
}
