namespace POSDeviceService
{
    /// <summary>
    /// Represents a POS.NET Scanner device.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSNETDevice" />
    /// <seealso cref="POSDeviceService.IPOSDeviceScanner" />
    public interface IPOSNETDeviceScanner : IPOSNETDevice, IPOSDeviceScanner
    {
    }
}
