namespace POSDeviceService.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.PointOfService;
    using Xunit;

    /// <summary>
    /// Driving the POS for .NET cash drawer, scanner and printer.
    /// </summary>
    public class POSNETDeviceTests : TerminalTests
    {
        [Fact]
        public async Task LifecycleReachesTheDeviceAndItsErrorsComeOutAsPOSException()
        {
            IPOSDevice drawer = this.Service.Get(POSDeviceType.CashDrawer).Single().CreateInstance();
            // The drawer is not yet open, so PosCommon.Claim throws, and the service is expected
            // to wrap that PosControlException as the inner exception.
            POSException error = Assert.Throws<POSException>(() => drawer.Claim());
            Assert.IsType<PosControlException>(error.InnerException);

            await drawer.OpenAsync();
            await drawer.ClaimAsync();
            drawer.DeviceEnabled = true;
            Assert.True(Hardware<CashDrawer>(drawer).DeviceEnabled);

            // PosCommon.Release clears both claimed and enabled but leaves the device open, which
            // is why Claim(500) right after it still succeeds.
            drawer.Release();
            Assert.False(Hardware<CashDrawer>(drawer).DeviceEnabled);
            drawer.Claim(500);
            await drawer.CloseAsync();
            Assert.Throws<POSException>(() => drawer.Claim());

            IPOSDevice unclaimed = this.Service.Get(POSDeviceType.CashDrawer).Single().CreateInstance();
            unclaimed.Open();
            // This device is opened but never claimed, so the DeviceEnabled setter refuses true.
            Assert.Throws<POSException>(() => unclaimed.DeviceEnabled = true);
        }

        [Fact]
        public async Task CashDrawerOpensAndIsWaitedForUntilShut()
        {
            var drawer = this.Ready<IPOSDeviceCashDrawer>(POSDeviceType.CashDrawer);
            var reported = new List<bool>();
            drawer.DrawerStatusChangeEvent += (sender, e) => reported.Add(e.IsOpen);

            drawer.OpenDrawer();
            Assert.True(drawer.IsDrawerOpen);
            Task wait = drawer.WaitForDrawerCloseAsync();
            await Task.Delay(100);
            Assert.False(wait.IsCompleted);

            Hardware<CashDrawer>(drawer).CloseDrawer();
            await wait.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.False(drawer.IsDrawerOpen);
            // OpenDrawer reports status 1 and CloseDrawer reports status 0, and these are expected
            // as IsOpen true, then false.
            Assert.Equal(new[] { true, false }, reported);
        }

        [Fact]
        public void EveryScanWhileEnabledReachesScanDataEvent()
        {
            var scanner = this.Ready<IPOSDeviceScanner>(POSDeviceType.Scanner);
            var scans = new List<ScannerDataEventArgs>();
            scanner.ScanDataEvent += (sender, e) => scans.Add(e);

            // Scan delivers only while both DeviceEnabled and DataEventEnabled are set, and it
            // turns DataEventEnabled off each time. The second scan arriving therefore means it is
            // switched back on between scans, and the third scan, made after disabling, is
            // dropped.
            Hardware<Scanner>(scanner).Scan("036000291452", 101);
            Hardware<Scanner>(scanner).Scan("4006381333931", 104);
            scanner.DeviceEnabled = false;
            Hardware<Scanner>(scanner).Scan("9780201379624", 104);

            Assert.Equal(2, scans.Count);
            Assert.Equal("036000291452", Encoding.ASCII.GetString(scans[0].RawData));
            Assert.Equal("036000291452", Encoding.ASCII.GetString(scans[0].DecodedData));
            Assert.Equal(POSBarCodeSymbology.Upca, scans[0].Symbology);
            Assert.Equal("4006381333931", Encoding.ASCII.GetString(scans[1].DecodedData));
            Assert.Equal(POSBarCodeSymbology.Ean13, scans[1].Symbology);
        }

        [Fact]
        public void PrinterPutsTextBytesAndRawCommandsOnThePaper()
        {
            var printer = this.Ready<IPOSDevicePrinter>(POSDeviceType.PosPrinter);

            // Named, so that the compiler needn't resolve Print(FixedDocument), whose WPF isn't here.
            printer.Print(data: "TOTAL 12.50\n");
            printer.Print(data: Encoding.Default.GetBytes("CASH 20.00\n"));
            Assert.True(printer.RawCommand("\u001b|cA"));
            Assert.True(printer.RawCommand(Encoding.ASCII.GetBytes("\u001b|100P")));

            // The paper is one stream, so the text, the bytes and the raw commands must appear
            // joined in call order.
            Assert.Equal("TOTAL 12.50\nCASH 20.00\n\u001b|cA\u001b|100P", Encoding.Default.GetString(Hardware<PosPrinter>(printer).Paper));
        }
    }
}
