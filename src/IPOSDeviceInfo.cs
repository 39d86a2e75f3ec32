#region
using System;

#endregion
namespace POSDeviceService
{
    /// <summary>
    ///     This interface describes POS <see cref="IPOSDevice" /> devices readily available to be claimed or already claimed
    /// </summary>

    public interface IPOSDeviceInfo
    {
        string Name { get; }
        /// <summary>
        /// Links back to the discovery service that listed this device.
        /// </summary>
        IPOSDeviceDiscoveryService DiscoveryService { get; }
        POSDeviceType Type { get; }
        IPOSDevice CreateInstance();
        T CreateInstance<T>() where T : IPOSDevice;
    }

}
