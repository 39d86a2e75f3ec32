namespace POSDeviceService.Example
{
    using System;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;
    using System.Text;
    using Microsoft.PointOfService;

    /// <summary>
    /// Does a host's part: attaches a cash drawer, a receipt printer and a scanner to the POS for .NET
    /// stand-in, composes the service with MEF, and drives each device.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        public static void Main()
        {
            PosExplorer.Attach(new DeviceInfo("CashDrawer", "CashDrawer"));
            PosExplorer.Attach(new DeviceInfo("PosPrinter", "ReceiptPrinter"));
            PosExplorer.Attach(new DeviceInfo("Scanner", "Scanner"));

            using (var container = new CompositionContainer(new TypeCatalog(typeof(POSDeviceGenericService), typeof(POSNETDiscoveryService))))
            {
                var service = container.GetExportedValue<POSDeviceGenericService>();
                foreach (IPOSDeviceInfo info in service.Get())
                {
                    Console.WriteLine($"Found {info.Type} {info.Name}");
                }

                var drawer = Ready<IPOSDeviceCashDrawer>(service, POSDeviceType.CashDrawer);
                drawer.DrawerStatusChangeEvent += (sender, e) => Console.WriteLine($"Drawer status: open {e.IsOpen}");
                drawer.OpenDrawer();
                Console.WriteLine($"Drawer open: {drawer.IsDrawerOpen}");

                var printer = Ready<IPOSDevicePrinter>(service, POSDeviceType.PosPrinter);

                // Named, so that the compiler needn't resolve Print(FixedDocument), whose WPF isn't here.
                printer.Print(data: "Thank you for shopping\n");
                Console.Write("On the paper: " + Encoding.Default.GetString(((PosPrinter)((IPOSNETDevice)printer).Device).Paper));

                var scanner = Ready<IPOSDeviceScanner>(service, POSDeviceType.Scanner);
                scanner.ScanDataEvent += (sender, e) => Console.WriteLine($"Scanned {Encoding.ASCII.GetString(e.DecodedData)} ({e.Symbology})");
                ((Scanner)((IPOSNETDevice)scanner).Device).Scan("036000291452", 101);
            }
        }

        /// <summary>
        /// Creates the attached device of a type, then opens, claims and enables it.
        /// </summary>
        /// <typeparam name="T">The device interface.</typeparam>
        /// <param name="service">The composed service.</param>
        /// <param name="type">The device type.</param>
        /// <returns>The device.</returns>
        private static T Ready<T>(IPOSDeviceGenericService service, POSDeviceType type)
            where T : IPOSDevice
        {
            T device = service.Get(type).Single().CreateInstance<T>();
            device.Open();
            device.Claim();
            device.DeviceEnabled = true;
            Console.WriteLine($"{device.GetType().Name} open, claimed and enabled");
            return device;
        }
    }
}
