/*
 * Wraps a TimeSpan reading as a service-info entry tagged
 * ServiceInfoTypeTotalStation.LaserHighPowerRuntime. The constructor sets the value once, and the
 * private setter keeps outside callers from changing it, so each instance holds a single fixed
 * reading.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
	public class LaserHighPowerRuntimeInfo : ILaserHighPowerRuntimeInfo
   {
      private TimeSpan m_Value;

      public LaserHighPowerRuntimeInfo(TimeSpan value)
      {
         this.Value = value;
      }

      #region IServiceInfo<TimeSpan> member

      public Brimeto.Ssi.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
      {
         get { return ServiceInfoTypeTotalStation.LaserHighPowerRuntime; }
      }

      public TimeSpan Value
      {
         get { return this.m_Value; }
         private set { this.m_Value = value; }
      }

      #endregion IServiceInfo<TimeSpan> member
   }
}
