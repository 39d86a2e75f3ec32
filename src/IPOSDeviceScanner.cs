/*
 * Declares a scanner device that reports scanned data through an event.
 */
#region

using System;

#endregion

namespace POSDeviceService
{
    public interface IPOSDeviceScanner : IPOSDevice
    {
        event EventHandler<ScannerDataEventArgs> ScanDataEvent;
    }
}
