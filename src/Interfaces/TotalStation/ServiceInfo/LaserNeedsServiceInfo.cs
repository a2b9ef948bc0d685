/*
 * Wraps a yes/no flag as a service-info entry tagged
 * ServiceInfoTypeTotalStation.LaserNeedsService. The constructor sets the flag once, and the
 * private setter keeps outside callers from changing it afterwards.
 */
using Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
	public class LaserNeedsServiceInfo : ILaserNeedsServiceInfo
   {
      private bool m_Value;

      public LaserNeedsServiceInfo(bool value)
      {
         this.Value = value;
      }

      #region ILaserNeedsServiceInfo member

      public Brimeto.Ssi.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
      {
         get { return ServiceInfoTypeTotalStation.LaserNeedsService; }
      }

      public bool Value
      {
         get { return this.m_Value; }
         private set { this.m_Value = value; }
      }

      #endregion ILaserNeedsServiceInfo member
   }
}
