namespace POSDeviceService
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Microsoft.PointOfService;

    /// <summary>
    /// Represents a POS.NET Printer device.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSNETDevice{Microsoft.PointOfService.PosPrinter}" />
    /// <seealso cref="POSDeviceService.IPOSNETDevicePrinter" />
    public class POSNETDevicePrinter : POSNETDevice<PosPrinter>, IPOSNETDevicePrinter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDevicePrinter"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        public POSNETDevicePrinter(PosPrinter device)
            : base(device)
        {
        }

        #region IPOSDevicePrinter implementation members

        /// <summary>
        /// Print the specified data as string.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Print(string data)
        {
            // All text goes to the receipt station; no other station is used.
            this.Device.PrintNormal(PrinterStation.Receipt, data);
        }

        /// <summary>
        /// Print the specified data as bytes array.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Print(byte[] data)
        {
            // The bytes are turned back into text with the system default encoding before
            // printing.
            this.Print(Encoding.Default.GetString(data));
        }

        /// <summary>
        /// Print the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void Print(FixedDocument document)
        {
            DocumentPaginator paginator = document.DocumentPaginator;
            for (int i = 0; i < paginator.PageCount; i++)
            {
                DocumentPage page = paginator.GetPage(i);
                // At 96 DPI one pixel equals one device-independent unit, so a 288×480 page
                // renders as a 288×480 bitmap; fractional sizes are truncated.
                RenderTargetBitmap bitmap = new RenderTargetBitmap((int)page.Size.Width, (int)page.Size.Height, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(page.Visual);
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));

                // PrintBitmap takes a file name, so each page is saved to a uniquely named temp
                // file first.
                string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
                try
                {
                    using (FileStream stream = File.Create(fileName))
                    {
                        encoder.Save(stream);
                    }

                    this.Device.PrintBitmap(PrinterStation.Receipt, fileName, PosPrinter.PrinterBitmapAsIs, PosPrinter.PrinterBitmapCenter);
                }
                finally
                {
                    // Runs even when saving or printing fails, so no temp file is left behind.
                    File.Delete(fileName);
                }
            }
        }

        /// <summary>
        /// Sends the raw text.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public bool RawCommand(string command)
        {
            // Always returns true; failures surface as exceptions from Print.
            this.Print(command);
            return true;
        }

        /// <summary>
        /// raw text command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public bool RawCommand(byte[] command)
        {
            this.Print(command);
            return true;
        }

        #endregion
    }
}
