namespace POSDeviceService
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An Raw Printer Helper from Microsoft KB https://support.microsoft.com/en-us/help/322091/how-to-send-raw-data-to-a-printer-by-using-visual-c
    /// </summary>
    public class RawPrinterHelper
    {
        // Structure and API declarions:
        /// <summary>
        /// The doc information a
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            /// <summary>
            /// The doc name
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            /// <summary>
            /// The p output file
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            /// <summary>
            /// The data type
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        /// <summary>
        /// Opens the printer.
        /// </summary>
        /// <param name="szPrinter">The sz printer.</param>
        /// <param name="hPrinter">The hold printer.</param>
        /// <param name="pd">The pd.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        /// <summary>
        /// Closes the printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Starts the document printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <param name="level">The level.</param>
        /// <param name="di">The di.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        /// <summary>
        /// Ends the document printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        /// <summary>
        /// Starts the page printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// Ends the page printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// Writes the printer.
        /// </summary>
        /// <param name="hPrinter">The hold printer.</param>
        /// <param name="pBytes">The p bytes.</param>
        /// <param name="dwCount">The dw count.</param>
        /// <param name="dwWritten">The dw written.</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        /// <summary>
        /// SENDs the bytes to printer.
        /// </summary>
        /// <param name="szPrinterName">Name of the sz printer.</param>
        /// <param name="pBytes">The p bytes.</param>
        /// <param name="dwCount">The dw count.</param>
        /// <returns></returns>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount)
        {
            Int32 dwError = 0, dwWritten = 0;
            // The handle is valid only after OpenPrinter returns true.
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.

            // The RAW datatype makes the spooler pass the bytes to the printer unchanged, so
            // device control codes arrive intact; the name appears in the print queue.
            di.pDocName = "My C#.NET RAW Document";
            di.pDataType = "RAW";

            // Open the printer.
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, System.IntPtr.Zero))
            {
                // Start a document.
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    // Start a page.
                    if (StartPagePrinter(hPrinter))
                    {
                        // Write your bytes.
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        // Each end or close call runs only when its matching start succeeded, so
                        // every page, document and handle opened is closed even when WritePrinter
                        // fails.
                        EndPagePrinter(hPrinter);
                    }

                    EndDocPrinter(hPrinter);
                }

                ClosePrinter(hPrinter);
            }

            // If you did not succeed, GetLastError may give more information
            // about why not.
            if (!bSuccess)
            {
                // Meaningful only because the imports declare SetLastError = true.
                dwError = Marshal.GetLastWin32Error();
            }

            // True only when the printer opened, the document and page started, and WritePrinter
            // reported success.
            return bSuccess;
        }

        /// <summary>
        /// SENDs the file to printer.
        /// </summary>
        /// <param name="szPrinterName">Name of the sz printer.</param>
        /// <param name="szFileName">Name of the sz file.</param>
        /// <returns></returns>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            // Open the file.
            FileStream fs = new FileStream(szFileName, FileMode.Open);

            // Create a BinaryReader on the file.
            BinaryReader br = new BinaryReader(fs);
            // The buffer is sized from the stream length; ReadBytes below replaces it with the
            // bytes actually read.
            Byte[] bytes = new Byte[fs.Length];
            IntPtr result = new IntPtr(0);

            try
            {
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes.
                int nLength = Convert.ToInt32(fs.Length);

                // Read contents of the file into the array.
                bytes = br.ReadBytes(nLength);

                // Allocate some unmanaged memory for those bytes.
                result = Marshal.AllocCoTaskMem(nLength);

                // Copy the managed byte array into the unmanaged array.
                Marshal.Copy(bytes, 0, result, nLength);

                // The bytes are copied to unmanaged memory because SendBytesToPrinter takes a
                // pointer, not an array.
                bool sendResult = SendBytesToPrinter(szPrinterName, result, nLength);

                // Free the unmanaged memory that you allocated earlier.
                Marshal.FreeCoTaskMem(result);

                return sendResult;
            }
            finally
            {
                // Closing the reader also closes the underlying file stream.
                br.Close();
            }
        }

        /// <summary>
        /// SENDs the string to printer.
        /// </summary>
        /// <param name="szPrinterName">Name of the sz printer.</param>
        /// <param name="szString">The sz string.</param>
        /// <returns></returns>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // The byte count below is the character count, which matches the ANSI buffer only when
            // every character converts to one byte; "ABC" gives 3.
            IntPtr pBytes;

            // How many characters are in the string?
            int dwCount = szString.Length;

            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.
            pBytes = Marshal.StringToCoTaskMemAnsi(szString);

            // Send the converted ANSI string to the printer.
            bool sendResult = SendBytesToPrinter(szPrinterName, pBytes, dwCount);

            // Freed after the send returns; the pointer is not used afterwards.
            Marshal.FreeCoTaskMem(pBytes);

            return sendResult;
        }
    }
}
