// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the data of a device attached or detached.
namespace Microsoft.PointOfService
{
    using System;

    /// <summary>
    /// Represents the parameters of the device added and removed events.
    /// </summary>
    public class DeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceChangedEventArgs"/> class.
        /// </summary>
        /// <param name="device">The device attached or detached.</param>
        public DeviceChangedEventArgs(DeviceInfo device)
        {
            this.Device = device;
        }

        /// <summary>
        /// Gets the device attached or detached.
        /// </summary>
        public DeviceInfo Device { get; private set; }
    }
}
