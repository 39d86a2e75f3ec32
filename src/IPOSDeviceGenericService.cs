/*
 * Declares a service that exposes a set of discovery services and lists device descriptions,
 * either all of them or only those of one type.
 */
#region

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Threading;

#endregion

namespace POSDeviceService
{
    public interface IPOSDeviceGenericService
    {
        IEnumerable<IPOSDeviceDiscoveryService> DiscoveryServices { get; }
        IEnumerable<IPOSDeviceInfo> Get(POSDeviceType type);
        IEnumerable<IPOSDeviceInfo> Get();
    }
}
