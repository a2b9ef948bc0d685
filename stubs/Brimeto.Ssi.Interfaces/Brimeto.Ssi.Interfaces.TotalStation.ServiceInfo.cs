// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo): declarations
// and value carriers only, written from their callers in src/.
using System;
using Brimeto.Ssi.Interfaces.ServiceInfo;

namespace Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// The service info types of a total station.
    /// </summary>
    public static class ServiceInfoTypeTotalStation
    {
        /// <summary>Runtime of the high power laser.</summary>
        public static readonly ServiceInfoType LaserHighPowerRuntime = new ServiceInfoType("LaserHighPowerRuntime");

        /// <summary>Runtime of the low power laser.</summary>
        public static readonly ServiceInfoType LaserLowPowerRuntime = new ServiceInfoType("LaserLowPowerRuntime");

        /// <summary>Whether the laser needs service.</summary>
        public static readonly ServiceInfoType LaserNeedsService = new ServiceInfoType("LaserNeedsService");
    }

    /// <summary>
    /// Runtime of the high power laser.
    /// </summary>
    public interface ILaserHighPowerRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }

    /// <summary>
    /// Runtime of the low power laser.
    /// </summary>
    public interface ILaserLowPowerRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }

    /// <summary>
    /// Whether the laser needs service.
    /// </summary>
    public interface ILaserNeedsServiceInfo : IServiceInfo<bool>
    {
    }
}
