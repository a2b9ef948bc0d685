/*
 * Supplies the shared plumbing for a target-aiming driver interface. Subclasses implement four
 * abstract synchronous methods: listing, creating, setting and getting aiming parameters. The base
 * builds the rest on those four. IsSupported checks a type against the listed ones. Each Begin/End
 * pair hands the matching synchronous method to AsyncHelper, so the asynchronous calls run the
 * same subclass code. InterfaceType always reports InterfaceTypeTotalStation.TargetAiming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.TargetAiming
{
   /// <summary>
   ///    This class partially implements the ISsiTargetAimingBeta interface.
   /// </summary>
   public abstract class SsiTargetAimingBase : ISsiTargetAimingBeta
   {
      #region ISsiTargetAimingBeta member

      public abstract IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

      public abstract ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

      public abstract void SetTargetAimingParameter(ITargetAimingParameter parameter);

      public abstract ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);

      #endregion ISsiTargetAimingBeta member

      #region ISsiInterface member

      public InterfaceType InterfaceType
      {
         get { return InterfaceTypeTotalStation.TargetAiming; }
      }

      #endregion ISsiInterface member

      #region Methods

      /// <summary>
      /// ListSupportedParameterTypes is called again on every check, so the answer follows whatever
      /// the subclass returns at that moment. An empty list makes every type unsupported.
      /// </summary>
      public virtual bool IsSupported(TargetAimingParameterType type)
      {
         return ListSupportedParameterTypes().Contains(type);
      }

      /// <summary>
      /// SetTargetAimingParameter is passed to AsyncHelper as a delegate. The returned IAsyncResult
      /// is the value that EndSetTargetAimingParameter takes to finish the call. The two-argument
      /// overload forwards a null state.
      /// </summary>
      public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback,
                                                                object state)
      {
         return AsyncHelper.BeginMethod(SetTargetAimingParameter, parameter, callback, state);
      }

      public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback)
      {
         return BeginSetTargetAimingParameter(parameter, callback, null);
      }

      public virtual void EndSetTargetAimingParameter(IAsyncResult asyncResult)
      {
         AsyncHelper.EndMethod(asyncResult);
      }

      public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter,
                                                                AsyncCallback callback, object state)
      {
         return AsyncHelper.BeginMethod(GetTargetAimingParameter, parameter, callback, state);
      }

      public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback)
      {
         return this.BeginGetTargetAimingParameter(parameter, callback, null);
      }

      /// <summary>
      /// Reads back, through AsyncHelper, the parameter that GetTargetAimingParameter produced for
      /// the matching Begin call.
      /// </summary>
      public virtual ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult)
      {
         return AsyncHelper.EndMethod<ITargetAimingParameter>(asyncResult);
      }

      #endregion Methods
   }
}
