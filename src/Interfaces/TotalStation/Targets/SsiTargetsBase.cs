/*
 * Supplies the shared part of a targets driver interface. Subclasses implement four abstract
 * methods: listing supported types, and getting, setting and creating targets. The base adds
 * IsSupported, the Begin/End asynchronous pairs built on AsyncHelper, and the TargetChanged event.
 * Subclasses raise that event through OnTargetChanged with the new target. InterfaceType always
 * reports InterfaceTypeTotalStation.Target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
   /// <summary>
   ///    Implements the SSI targets base class.
   /// </summary>
   public abstract class SsiTargetsBase : ISsiTargets
   {
      #region ISsiTargets member

      public virtual event EventHandler<TargetChangedEventArgs> TargetChanged;

      public virtual bool IsSupported(TargetType type)
      {
         return ListSupportedTargetTypes().Contains(type);
      }

      /// <summary>
      /// The Begin methods wrap the abstract GetTarget and SetTarget, so asynchronous calls run the
      /// subclass code. The overloads without a state pass null.
      /// </summary>
      public virtual IAsyncResult BeginGetTarget(AsyncCallback callback, object state)
      {
         return AsyncHelper.BeginMethod(GetTarget, callback, state);
      }

      public virtual IAsyncResult BeginGetTarget(AsyncCallback callback)
      {
         return BeginGetTarget(callback, null);
      }

      public virtual ITarget EndGetTarget(IAsyncResult asyncResult)
      {
         return AsyncHelper.EndMethod<ITarget>(asyncResult);
      }

      public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state)
      {
         return AsyncHelper.BeginMethod(SetTarget, target, callback, state);
      }

      public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback)
      {
         return BeginSetTarget(target, callback, null);
      }

      public virtual void EndSetTarget(IAsyncResult asyncResult)
      {
         AsyncHelper.EndMethod(asyncResult);
      }

      public abstract IEnumerable<TargetType> ListSupportedTargetTypes();

      public abstract ITarget GetTarget();

      public abstract void SetTarget(ITarget target);

      public abstract ITarget CreateTarget(TargetType targetType);

      #endregion ISsiTargets member

      #region Protected Methods

      protected virtual void OnTargetChanged(ITarget newTarget)
      {
         TargetChangedEventArgs e = new TargetChangedEventArgs(newTarget);
         // The delegate is copied into a local first, so a handler that unsubscribes between the
         // null check and the call can't leave a null to invoke. With no subscribers, the event
         // args are still built but nothing is raised.
         EventHandler<TargetChangedEventArgs> handler = this.TargetChanged;

         if (handler != null)
         {
            handler(this, e);
         }
      }

      #endregion Protected Methods

      #region ISsiInterface member

      public InterfaceType InterfaceType
      {
         get { return InterfaceTypeTotalStation.Target; }
      }

      #endregion ISsiInterface member
   }
}
