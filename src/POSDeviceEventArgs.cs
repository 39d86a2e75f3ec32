namespace POSDeviceService
{
    using System;

    /// <summary>
    /// Represents the parameters for the POS Device events.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class POSDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceEventArgs"/> class.
        /// </summary>
        /// <param name="device">The device information.</param>
        public POSDeviceEventArgs(IPOSDeviceInfo device)
        {
            // Rejecting null here means every DeviceAdded or DeviceRemoved handler can read
            // DeviceInfo without a null check.
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            DeviceInfo = device;
        }

        /// <summary>
        /// Gets the device information.
        /// </summary>
        /// <value>
        /// The device information.
        /// </value>
        public IPOSDeviceInfo DeviceInfo { get; protected set; }
    }
}
