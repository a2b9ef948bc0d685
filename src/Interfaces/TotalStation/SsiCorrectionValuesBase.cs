/*
 * Abstract base for instrument-error (correction value) access, tagged with the CorrectionValues
 * interface type. Subclasses supply only the generic GetError. BeginGetError and EndGetError wrap
 * that same call in the IAsyncResult pattern through AsyncHelper. A caller passes the IAsyncResult
 * returned by BeginGetError to EndGetError, using the same type argument, to read the error.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiCorrectionValuesBase : ISsiCorrectionValues
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.CorrectionValues;

        public abstract TInstrumentError GetError<TInstrumentError>()
            where TInstrumentError : IInstrumentError;

        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, object state)
            where TInstrumentError : IInstrumentError 
            => AsyncHelper.BeginMethod(GetError<TInstrumentError>, callback, state);

        /// <summary>
        /// Convenience overload that forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback)
            where TInstrumentError : IInstrumentError
            => BeginGetError<TInstrumentError>(callback, null);

        public virtual TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) 
            where TInstrumentError : IInstrumentError
            => AsyncHelper.EndMethod<TInstrumentError>(asyncResult);
    }
}
