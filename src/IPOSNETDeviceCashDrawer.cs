namespace POSDeviceService
{
    /// <summary>
    /// Represents a POS.NET Cash Drawer device.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSNETDevice" />
    /// <seealso cref="POSDeviceService.IPOSDeviceCashDrawer" />
    public interface IPOSNETDeviceCashDrawer : IPOSNETDevice, IPOSDeviceCashDrawer
    {
    }
}
