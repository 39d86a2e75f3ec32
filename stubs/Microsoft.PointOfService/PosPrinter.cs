// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): a simulated receipt printer.
namespace Microsoft.PointOfService
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// A simulated printer that keeps what it prints on its paper.
    /// </summary>
    public class PosPrinter : PosCommon
    {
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
            byte[] bytes = Encoding.Default.GetBytes(data);
            this.paper.Write(bytes, 0, bytes.Length);
        }
    }
}
