// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): finds the simulated devices attached to the terminal.
namespace Microsoft.PointOfService
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Lists the attached devices and creates them. Nothing is attached at start: whoever runs it attaches what it simulates.
    /// </summary>
    public class PosExplorer
    {
        /// <summary>
        /// The devices attached to the terminal.
        /// </summary>
        private static readonly List<DeviceInfo> attached = new List<DeviceInfo>();

        /// <summary>
        /// Every explorer, each told of the devices attached and detached.
        /// </summary>
        private static readonly List<PosExplorer> explorers = new List<PosExplorer>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PosExplorer"/> class.
        /// </summary>
        public PosExplorer()
        {
            explorers.Add(this);
        }

        /// <summary>
        /// Occurs when a device is attached.
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> DeviceAddedEvent;

        /// <summary>
        /// Occurs when a device is detached.
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> DeviceRemovedEvent;

        /// <summary>
        /// Hardware side: attaches a device and tells every explorer.
        /// </summary>
        /// <param name="device">The device.</param>
        public static void Attach(DeviceInfo device)
        {
            attached.Add(device);
            foreach (PosExplorer explorer in explorers.ToArray())
            {
                explorer.DeviceAddedEvent?.Invoke(explorer, new DeviceChangedEventArgs(device));
            }
        }

        /// <summary>
        /// Hardware side: detaches a device and tells every explorer.
        /// </summary>
        /// <param name="device">The device.</param>
        public static void Detach(DeviceInfo device)
        {
            attached.Remove(device);
            foreach (PosExplorer explorer in explorers.ToArray())
            {
                explorer.DeviceRemovedEvent?.Invoke(explorer, new DeviceChangedEventArgs(device));
            }
        }

        /// <summary>
        /// Lists the attached devices.
        /// </summary>
        /// <returns>The attached devices.</returns>
        public DeviceInfo[] GetDevices()
        {
            return attached.ToArray();
        }

        /// <summary>
        /// Creates a device for the device information.
        /// </summary>
        /// <param name="device">The device information.</param>
        /// <returns>A new cash drawer, printer or scanner.</returns>
        /// <exception cref="PosControlException">The stand-in drives no device of that type.</exception>
        public PosCommon CreateInstance(DeviceInfo device)
        {
            switch (device.Type)
            {
                case "CashDrawer":
                    return new CashDrawer();
                case "PosPrinter":
                    return new PosPrinter();
                case "Scanner":
                    return new Scanner();
                default:
                    throw new PosControlException("The stand-in drives no " + device.Type + ".");
            }
        }
    }
}
