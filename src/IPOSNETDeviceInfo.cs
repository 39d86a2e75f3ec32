namespace POSDeviceService
{
    /// <summary>
    /// Provides detailed information about POS.NET devices.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSDeviceInfo" />
    public interface IPOSNETDeviceInfo : IPOSDeviceInfo
    {
    }
}
