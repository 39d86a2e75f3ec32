namespace POSDeviceService
{
    using System;
    using Microsoft.PointOfService;

    /// <summary>
    /// Provides detailed information about POS.NET devices.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSDeviceInfoBase" />
    /// <seealso cref="POSDeviceService.IPOSNETDeviceInfo" />
    public class POSNETDeviceInfo : POSDeviceInfoBase, IPOSNETDeviceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDeviceInfo"/> class.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="discoveryService">The discovery service.</param>
        /// <exception cref="System.ArgumentNullException">deviceInfo or discoveryService</exception>
        public POSNETDeviceInfo(DeviceInfo deviceInfo, IPOSDeviceDiscoveryService discoveryService)
            : base(deviceInfo.ServiceObjectName)
        {
            if (deviceInfo == null)
            {
                throw new ArgumentNullException(nameof(deviceInfo));
            }

            if (discoveryService == null)
            {
                throw new ArgumentNullException(nameof(discoveryService));
            }

            // Stored so CreateInstance can send the info back to the service that found it.
            this.DiscoveryService = discoveryService;
            this.DeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <value>
        /// The type of the device.
        /// </value>
        public override POSDeviceType Type
        {
            get
            {
                // Parsed on every read, case-sensitively; a Type string with no matching
                // POSDeviceType name throws ArgumentException, so names such as "CashDrawer" must
                // exist in the enum.
                return (POSDeviceType)Enum.Parse(typeof(POSDeviceType), this.DeviceInfo.Type);
            }
        }

        /// <summary>
        /// Gets the device information.
        /// </summary>
        /// <value>
        /// The device information.
        /// </value>
        public DeviceInfo DeviceInfo { get; protected set; }
    }
}
