namespace POSDeviceService
{
    /// <summary>
    /// Represents a POS.NET Printer device.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSNETDevice" />
    /// <seealso cref="POSDeviceService.IPOSDevicePrinter" />
    public interface IPOSNETDevicePrinter : IPOSNETDevice, IPOSDevicePrinter
    {
    }
}
