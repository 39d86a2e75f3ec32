/*
 * Finds the printers installed on this machine, wraps each as a printer device description, and
 * builds printer devices from those descriptions. Get resolves each installed printer name to a
 * print queue, splitting network names of the form \\server\queue into a server and a queue, and
 * wraps each queue in a POSDeviceInfoPrinter bound to this service. Create applies the same split
 * to the description's FullName, opens a fresh queue and wraps it in a POSDevicePrinter. Only the
 * printer type yields results, and any other type gets an empty list.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Text.RegularExpressions;
#endregion

namespace POSDeviceService
{

    /// <summary>
    /// A non-shared creation policy gives each importer its own instance of this service.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IPOSDeviceDiscoveryService))]
    /// <summary>
    /// Discovers and creates POS Printer devices via System.Drawing.Printing.PrinterSettings::InstalledPrinters 
    /// </summary>
    public class POSPrinterDeviceDiscoveryService : POSDeviceDiscoveryServiceBase
    {
        [ImportingConstructor]
        public POSPrinterDeviceDiscoveryService()
        {
        }

        public override IEnumerable<IPOSDeviceInfo> Get()
        {
            return Get(POSDeviceType.PosPrinter);
        }

        public override IEnumerable<IPOSDeviceInfo> Get(POSDeviceType type)
        {
            if (type == POSDeviceType.PosPrinter)
            {
                var provider = new LocalPrintServer();
                var dummy = provider.DefaultPrintQueue;

                // ToArray looks up every queue at once, so later enumeration does not repeat the
                // lookups, but the wrapping Select after it stays deferred and builds new
                // description objects each time the result is enumerated.
                return PrinterSettings.InstalledPrinters.Cast<string>().Select(printerName =>
                {
                    // For example, \\srv\label matches with machine \\srv and queue label, while a
                    // local name such as Receipt does not match and is looked up on the local
                    // print server instead.
                    var match = Regex.Match(printerName, @"(?<machine>\\\\.*?)\\(?<queue>.*)");
                    if (match.Success)
                    {
                        var printServer = new PrintServer(match.Groups["machine"].Value);
                        var printQueue = printServer.GetPrintQueue(match.Groups["queue"].Value);
                        return printQueue;
                    }
                    else
                    {
                        var printQueue = provider.GetPrintQueue(printerName);
                        return printQueue;
                    }
                }).ToArray().Select(printDevice => new POSDeviceInfoPrinter(printDevice, this));
            }
            return new List<IPOSDeviceInfo>();
        }

        public override IPOSDevice Create(IPOSDeviceInfo deviceInfo)
        {
            if (deviceInfo == null) throw new ArgumentNullException("deviceInfo");
            var info = deviceInfo as POSDeviceInfoPrinter;

            var match = Regex.Match(info.FullName, @"(?<machine>\\\\.*?)\\(?<queue>.*)");
            PrintQueue printQueue;
            if (match.Success)
            {
                using (var dummy = new PrintServer(match.Groups["machine"].Value).GetPrintQueue(match.Groups["queue"].Value))
                {
                    printQueue = new PrintServer(match.Groups["machine"].Value).GetPrintQueue(match.Groups["queue"].Value);
                }
            }
            else
            {
                using (var printProvider = new PrintServer())
                {
                    printQueue = printProvider.GetPrintQueue(info.FullName);
                }
            }

            return new POSDevicePrinter(printQueue);
        }

        /// <summary>
        /// Creates the specified device information.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns></returns>
        public override T Create<T>(IPOSDeviceInfo deviceInfo)
        {
            // The cast throws InvalidCastException when the created device does not implement T.
            return (T)this.Create(deviceInfo);
        }
    }

}
