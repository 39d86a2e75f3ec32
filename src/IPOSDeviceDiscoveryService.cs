/*
 * Declares a source of POS devices: it lists device descriptions, either all of them or one type,
 * raises events as devices are added or removed, and turns a description into a device, optionally
 * typed as a given device interface.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;

#endregion

namespace POSDeviceService
{
    public interface IPOSDeviceDiscoveryService
    {
        event EventHandler<POSDeviceEventArgs> DeviceAdded;
        event EventHandler<POSDeviceEventArgs> DeviceRemoved;
        IEnumerable<IPOSDeviceInfo> Get(POSDeviceType type);
        IEnumerable<IPOSDeviceInfo> Get();
        IPOSDevice Create(IPOSDeviceInfo deviceInfo);
        T Create<T>(IPOSDeviceInfo deviceInfo)
            where T : IPOSDevice;
    }

    /// <summary>
    /// Each kind of device has a fixed explicit number, so its integer value stays the same however
    /// the members are ordered.
    /// </summary>
    public enum POSDeviceType
    {
        PosPrinter = 0,
        Scanner = 1,
        CashDrawer = 2,
        Msr = 3,
        KeyLock = 4,
        CheckScanner = 5,
        LineDisplay = 6,
        PinPad = 7,
        PosKeyboard = 8,
    }
}
