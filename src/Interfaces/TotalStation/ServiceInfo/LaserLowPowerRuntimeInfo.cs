/*
 * Wraps a TimeSpan reading as a service-info entry tagged
 * ServiceInfoTypeTotalStation.LaserLowPowerRuntime. The constructor sets the value once, and the
 * private setter keeps outside callers from changing it, so each instance holds a single fixed
 * reading.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
	public class LaserLowPowerRuntimeInfo : ILaserLowPowerRuntimeInfo
   {
      private TimeSpan m_Value;

      public LaserLowPowerRuntimeInfo(TimeSpan value)
      {
         this.Value = value;
      }

      #region ILaserLowPowerRuntimeInfo member

      public Brimeto.Ssi.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
      {
         get { return ServiceInfoTypeTotalStation.LaserLowPowerRuntime; }
      }

      public TimeSpan Value
      {
         get { return this.m_Value; }
         private set { this.m_Value = value; }
      }

      #endregion ILaserLowPowerRuntimeInfo member
   }
}
