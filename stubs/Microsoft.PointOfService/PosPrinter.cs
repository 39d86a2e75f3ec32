// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): a simulated receipt printer.
namespace Microsoft.PointOfService
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// A simulated receipt printer that keeps what it prints, text and bitmaps, on its paper.
    /// </summary>
    public class PosPrinter : PosCommon
    {
        /// <summary>
        /// The bitmap width that prints it as it is (UnifiedPOS PTR_BM_ASIS).
        /// </summary>
        public const int PrinterBitmapAsIs = -11;

        /// <summary>
        /// The bitmap alignment that centers it (UnifiedPOS PTR_BM_CENTER).
        /// </summary>
        public const int PrinterBitmapCenter = -2;

        /// <summary>
        /// What has been printed so far.
        /// </summary>
        private readonly MemoryStream paper = new MemoryStream();

        /// <summary>
        /// Gets what has been printed so far (hardware side).
        /// </summary>
        public byte[] Paper
        {
            get
            {
                return this.paper.ToArray();
            }
        }

        /// <summary>
        /// Prints the text on the paper.
        /// </summary>
        /// <param name="station">The station to print on.</param>
        /// <param name="data">The text.</param>
        public void PrintNormal(PrinterStation station, string data)
        {
            this.VerifyEnabled();
            VerifyStation(station);
            byte[] bytes = Encoding.Default.GetBytes(data);
            this.paper.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Prints a bitmap file; the paper keeps the file's bytes.
        /// </summary>
        /// <param name="station">The station to print on.</param>
        /// <param name="fileName">The bitmap file.</param>
        /// <param name="width">The width, or <see cref="PrinterBitmapAsIs"/>.</param>
        /// <param name="alignment">The alignment, such as <see cref="PrinterBitmapCenter"/>.</param>
        public void PrintBitmap(PrinterStation station, string fileName, int width, int alignment)
        {
            this.VerifyEnabled();
            VerifyStation(station);
            // The width and alignment are ignored here; the real PosPrinter scales the bitmap to
            // the width and places it by the alignment.
            byte[] bytes = File.ReadAllBytes(fileName);
            this.paper.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Refuses a station that this receipt printer doesn't have.
        /// </summary>
        /// <param name="station">The station to print on.</param>
        private static void VerifyStation(PrinterStation station)
        {
            if (station != PrinterStation.Receipt)
            {
                throw new PosControlException("The printer has no such station.");
            }
        }
    }
}
