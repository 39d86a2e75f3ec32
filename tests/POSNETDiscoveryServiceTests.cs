namespace POSDeviceService.Tests
{
    using System;
    using System.Linq;
    using Microsoft.PointOfService;
    using Xunit;

    /// <summary>
    /// Finding POS for .NET devices, hearing of them, and creating them.
    /// </summary>
    public class POSNETDiscoveryServiceTests : TerminalTests
    {
        [Fact]
        public void GetListsTheSupportedDevicesOfEveryService()
        {
            Assert.IsType<POSNETDiscoveryService>(this.Service.DiscoveryServices.Single());
            Assert.Equal(new[] { "Drawer", "Printer", "Scanner" }, this.Service.Get().Select(info => info.Name));
            Assert.Equal(POSDeviceType.Scanner, this.Service.Get(POSDeviceType.Scanner).Single().Type);
            // No magnetic stripe reader is attached at the start, so the list is empty rather than
            // an error.
            Assert.Empty(this.Service.Get(POSDeviceType.Msr));
        }

        [Fact]
        public void DevicesPluggedInAndOutAreHeardOf()
        {
            IPOSDeviceDiscoveryService discovery = this.Service.DiscoveryServices.Single();
            IPOSDeviceInfo added = null, removed = null;
            discovery.DeviceAdded += (sender, e) => added = e.DeviceInfo;
            discovery.DeviceRemoved += (sender, e) => removed = e.DeviceInfo;
            var scanner = new DeviceInfo("Scanner", "Scanner2");

            this.Attach(scanner);
            Assert.Equal("Scanner2", added.Name);
            // Attaching raises only DeviceAddedEvent, so the removal handler has not run yet.
            Assert.Null(removed);

            // Detach raises DeviceRemovedEvent on every PosExplorer, and the removed information
            // is expected to keep both its name and its type.
            PosExplorer.Detach(scanner);
            Assert.Equal("Scanner2", removed.Name);
            Assert.Equal(POSDeviceType.Scanner, removed.Type);
        }

        [Fact]
        public void CreateGivesTheMatchingDeviceAndRefusesOthers()
        {
            IPOSDeviceDiscoveryService discovery = this.Service.DiscoveryServices.Single();
            IPOSDeviceInfo msr = null;
            discovery.DeviceAdded += (sender, e) => msr = e.DeviceInfo;
            this.Attach(new DeviceInfo("Msr", "CardReader2"));

            Assert.IsType<POSNETDeviceCashDrawer>(this.Service.Get(POSDeviceType.CashDrawer).Single().CreateInstance<IPOSDeviceCashDrawer>());
            Assert.IsType<POSNETDevicePrinter>(this.Service.Get(POSDeviceType.PosPrinter).Single().CreateInstance());
            Assert.IsType<POSNETDeviceScanner>(discovery.Create<IPOSDeviceScanner>(discovery.Get(POSDeviceType.Scanner).Single()));
            Assert.Throws<ArgumentException>(() => discovery.Create(new OtherDeviceInfo()));
            // PosExplorer.CreateInstance has no case for "Msr", and the test expects
            // NotSupportedException here rather than a PosControlException.
            Assert.Throws<NotSupportedException>(() => msr.CreateInstance());
        }

        /// <summary>
        /// Device information that is not POS for .NET's.
        /// </summary>
        private class OtherDeviceInfo : POSDeviceInfoBase
        {
            public OtherDeviceInfo()
                : base("Other")
            {
            }

            /// <summary>
            /// A printer type, so that the refusal turns on the kind of information rather than on
            /// the device type.
            /// </summary>
            public override POSDeviceType Type => POSDeviceType.PosPrinter;
        }
    }
}
