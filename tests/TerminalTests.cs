// The tests share the stand-in's hardware: they don't run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace POSDeviceService.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;
    using Microsoft.PointOfService;

    /// <summary>
    /// Composes the service as a host does, over a terminal with a cash drawer, a printer, a scanner
    /// and a card reader attached to the POS for .NET stand-in, and detaches them afterwards.
    /// </summary>
    public abstract class TerminalTests : IDisposable
    {
        /// <summary>
        /// The devices the test attached.
        /// </summary>
        private readonly List<DeviceInfo> attached = new List<DeviceInfo>();

        /// <summary>
        /// The composition container.
        /// </summary>
        private readonly CompositionContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalTests"/> class.
        /// </summary>
        protected TerminalTests()
        {
            // The devices are attached before the service is composed, so they are already there
            // when it first looks.
            this.Attach(new DeviceInfo("CashDrawer", "Drawer"));
            this.Attach(new DeviceInfo("PosPrinter", "Printer"));
            this.Attach(new DeviceInfo("Scanner", "Scanner"));
            this.Attach(new DeviceInfo("Msr", "CardReader"));
            // Only these two types are in the catalog, so POSNETDiscoveryService is the service's
            // single discovery service.
            this.container = new CompositionContainer(new TypeCatalog(typeof(POSDeviceGenericService), typeof(POSNETDiscoveryService)));
            this.Service = this.container.GetExportedValue<POSDeviceGenericService>();
        }

        /// <summary>
        /// Gets the composed service.
        /// </summary>
        protected POSDeviceGenericService Service { get; }

        /// <summary>
        /// Detaches the devices the test attached.
        /// </summary>
        public void Dispose()
        {
            this.attached.ForEach(PosExplorer.Detach);
            this.container.Dispose();
        }

        /// <summary>
        /// Attaches a device to the stand-in, to be detached after the test.
        /// </summary>
        /// <param name="device">The device.</param>
        protected void Attach(DeviceInfo device)
        {
            // The device is recorded here so that Dispose detaches it, including devices a test
            // attaches itself.
            this.attached.Add(device);
            PosExplorer.Attach(device);
        }

        /// <summary>
        /// Creates the attached device of a type, opened, claimed and enabled.
        /// </summary>
        /// <typeparam name="T">The device interface.</typeparam>
        /// <param name="type">The device type.</param>
        /// <returns>The device.</returns>
        protected T Ready<T>(POSDeviceType type)
            where T : IPOSDevice
        {
            // Single throws unless exactly one device of the type is attached.
            T device = this.Service.Get(type).Single().CreateInstance<T>();
            // Open, Claim, then enable is the UnifiedPOS order; enabling without a claim is
            // refused.
            device.Open();
            device.Claim();
            device.DeviceEnabled = true;
            return device;
        }

        /// <summary>
        /// Gets the stand-in's device behind a POS for .NET device, for its hardware side.
        /// </summary>
        /// <typeparam name="T">The stand-in's device type.</typeparam>
        /// <param name="device">The device.</param>
        /// <returns>The stand-in's device.</returns>
        protected static T Hardware<T>(IPOSDevice device)
        {
            return (T)((IPOSNETDevice)device).Device;
        }
    }
}
