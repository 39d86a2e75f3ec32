/*
 * Declares a POS device that exposes an untyped underlying device object.
 */
#region


#endregion

namespace POSDeviceService
{
    public interface IPOSNETDevice : IPOSDevice
    {
        object Device { get; }

    
    }
}
