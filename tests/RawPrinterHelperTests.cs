/*
 * Tests raw printing to a printer named by a temporary folder path, sending bytes from a pinned
 * buffer, then a file, then a string. After each send, TakeDocument reads and deletes the one
 * document, so each check sees only its own output. Sends to a nonexistent subfolder must fail and
 * leave the folder empty.
 */
namespace POSDeviceService.Tests
{
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Xunit;

    /// <summary>
    /// Raw printing by printer name, through the stand-in spooler whose printers are folders.
    /// </summary>
    public class RawPrinterHelperTests
    {
        [Fact]
        public void BytesFileAndStringReachThePrinter()
        {
            string printer = Directory.CreateTempSubdirectory().FullName;
            string file = Path.GetTempFileName();
            byte[] bytes = { 0x1b, 0x40, 0x41, 0x0a };
            // The buffer is pinned so its address stays valid for the send that takes a pointer;
            // the handle is freed in finally.
            GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Assert.True(RawPrinterHelper.SendBytesToPrinter(printer, pinned.AddrOfPinnedObject(), bytes.Length));
                Assert.Equal(bytes, TakeDocument(printer));

                File.WriteAllText(file, "FILE\n");
                Assert.True(RawPrinterHelper.SendFileToPrinter(printer, file));
                Assert.Equal("FILE\n", Encoding.ASCII.GetString(TakeDocument(printer)));

                Assert.True(RawPrinterHelper.SendStringToPrinter(printer, "STRING\n"));
                Assert.Equal("STRING\n", Encoding.ASCII.GetString(TakeDocument(printer)));

                // A printer path that does not exist must make the send report false.
                Assert.False(RawPrinterHelper.SendBytesToPrinter(Path.Combine(printer, "missing"), pinned.AddrOfPinnedObject(), bytes.Length));
                Assert.False(RawPrinterHelper.SendStringToPrinter(Path.Combine(printer, "missing"), "STRING\n"));
                Assert.Empty(Directory.GetFiles(printer));
            }
            finally
            {
                pinned.Free();
                File.Delete(file);
                Directory.Delete(printer, true);
            }
        }

        /// <summary>
        /// Takes the one document the printer holds.
        /// </summary>
        /// <param name="printer">The printer's folder.</param>
        /// <returns>The document's bytes.</returns>
        private static byte[] TakeDocument(string printer)
        {
            // Single throws unless exactly one document exists, so a stray or missing file fails
            // the test.
            string document = Directory.GetFiles(printer).Single();
            byte[] bytes = File.ReadAllBytes(document);
            File.Delete(document);
            return bytes;
        }
    }
}
