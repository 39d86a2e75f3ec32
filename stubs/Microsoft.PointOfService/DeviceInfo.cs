// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the description of an attached device.
namespace Microsoft.PointOfService
{
    /// <summary>
    /// Describes a device attached to the terminal.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceInfo"/> class.
        /// </summary>
        /// <param name="type">The UnifiedPOS device type, such as "CashDrawer", "PosPrinter", "Scanner" or "Msr".</param>
        /// <param name="serviceObjectName">The name of the device's service object.</param>
        public DeviceInfo(string type, string serviceObjectName)
        {
            this.Type = type;
            this.ServiceObjectName = serviceObjectName;
        }

        /// <summary>
        /// Gets the UnifiedPOS device type.
        /// </summary>
        public string Type { get; private set; }

        /// <summary>
        /// Gets the name of the device's service object.
        /// </summary>
        public string ServiceObjectName { get; private set; }
    }
}
