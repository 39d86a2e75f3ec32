namespace POSDeviceService
{
    using System;
    using System.Printing;

    /// <summary>
    /// Provides detailed information about POS printers.
    /// </summary>
    public class POSDeviceInfoPrinter : POSDeviceInfoBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceInfoPrinter"/> class.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <param name="discoveryService">The discovery service.</param>
        /// <exception cref="System.ArgumentNullException">deviceInfo or discoveryService</exception>
        public POSDeviceInfoPrinter(PrintQueue deviceInfo, IPOSDeviceDiscoveryService discoveryService)
            : base(deviceInfo.Name)
        {
            if (deviceInfo == null)
            {
                throw new ArgumentNullException(nameof(deviceInfo));
            }

            if (discoveryService == null)
            {
                throw new ArgumentNullException(nameof(discoveryService));
            }

            // FullName keeps the queue's full name, which can differ from Name; for a network
            // queue it includes the server path.
            this.FullName = deviceInfo.FullName;
            this.DiscoveryService = discoveryService;
        }

        /// <summary>
        /// Gets the full name.
        /// </summary>
        /// <value>
        /// The full name.
        /// </value>
        public string FullName { get; protected set; }

        /// <summary>
        /// Gets the device type.
        /// </summary>
        /// <value>
        /// The device type.
        /// </value>
        public override POSDeviceType Type
        {
            get
            {
                // Fixed type: every print-queue entry counts as a POS printer regardless of the
                // physical device.
                return POSDeviceType.PosPrinter;
            }
        }
    }
}
