/*
 * Abstract base for telescope-face control, tagged with the Face interface type. Subclasses
 * implement listing, reading and changing the face. IsSupported and the Begin/End pairs are built
 * on those members. Each Begin call hands the synchronous method to AsyncHelper.BeginMethod, and
 * its End counterpart completes the operation through AsyncHelper.EndMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiFaceBase : ISsiFace
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Face;

        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        public abstract InstrumentFace GetFace();

        public abstract void ChangeFace();

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
            => AsyncHelper.BeginMethod(ChangeFace, callback, state);

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback)
            => BeginChangeFace(callback, null);

        /// <summary>
        /// ChangeFace returns nothing, so this End call only completes the operation and yields no
        /// value.
        /// </summary>
        public virtual void EndChangeFace(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod(asyncResult);

        /// <summary>
        /// Re-enumerates ListSupportedInstrumentFaces on every call and checks membership with LINQ
        /// Contains. An empty list makes every face unsupported, and duplicate entries do not
        /// change the result.
        /// </summary>
        public virtual bool IsSupported(InstrumentFace face) => ListSupportedInstrumentFaces().Contains(face);

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback, object state) 
            => AsyncHelper.BeginMethod(GetFace, callback, state);

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback)
            => BeginGetFace(callback, null);

        public virtual InstrumentFace EndGetFace(IAsyncResult asyncResult)
            => AsyncHelper.EndMethod<InstrumentFace>(asyncResult);
    }
}
