namespace POSDeviceService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Printing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Documents;
    using System.Windows.Xps;

    /// <summary>
    /// Represents a POS device printer implementation.
    /// </summary>
    public class POSDevicePrinter : POSDeviceBase, IPOSDevicePrinter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSDevicePrinter"/> class.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        public POSDevicePrinter(PrintQueue deviceInfo)
            : base(deviceInfo.Name)
        {
            // The queue name becomes the device Name; Queue.Name is also the printer name
            // RawCommand hands to the spooler.
            this.Queue = deviceInfo;
        }

        /// <summary>
        /// Gets the queue.
        /// </summary>
        /// <value>
        /// The queue.
        /// </value>
        public PrintQueue Queue { get; protected set; }

        #region IPOSDevicePrinter implementation members

        /// <summary>
        /// Prints the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Print(byte[] data)
        {
            // Each call creates a separate spool job; the bytes are written unchanged, so the
            // queue's driver decides how they are interpreted.
            using (PrintSystemJobInfo job = Queue.AddJob())
            using (Stream stream = job.JobStream)
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// Prints the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Print(string data)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework, so characters
            // outside it are replaced before they reach the printer.
            byte[] dataBytes = Encoding.Default.GetBytes(data);
            using (PrintSystemJobInfo job = Queue.AddJob())
            using (Stream stream = job.JobStream)
            {
                stream.Write(dataBytes, 0, dataBytes.Length);
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// Prints the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void Print(FixedDocument document)
        {
            // The document goes through the queue's XPS path and the driver's layout, not as raw
            // bytes.
            XpsDocumentWriter documentWriter = PrintQueue.CreateXpsDocumentWriter(this.Queue);
            documentWriter.Write(document);
        }

        /// <summary>
        /// raw text command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">command</exception>
        public bool RawCommand(byte[] command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // The array is pinned so the garbage collector cannot move it while native code reads
            // from the pointer; the handle is freed after the send returns.
            GCHandle pinnedObject = GCHandle.Alloc(command, GCHandleType.Pinned);

            IntPtr commandPtr = pinnedObject.AddrOfPinnedObject();

            bool result = RawPrinterHelper.SendBytesToPrinter(this.Queue.Name, commandPtr, command.Length);
            pinnedObject.Free();

            return result;
        }

        /// <summary>
        /// Sends the raw text.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">command</exception>
        public bool RawCommand(string command)
        {
            // Empty and whitespace-only commands are rejected, unlike the byte overload, which
            // rejects only null.
            if (string.IsNullOrWhiteSpace(command))
            {
                throw new ArgumentNullException(nameof(command));
            }

            return RawPrinterHelper.SendStringToPrinter(this.Queue.Name, command);
        }
        #endregion

        /// <summary>
        /// Claims a device for exclusive use.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        protected override void OnDeviceClaim(int timeout)
        {
        }

        /// <summary>
        /// Opens the device.
        /// </summary>
        protected override void OnDeviceOpen()
        {
        }

        /// <summary>
        /// Closes the device.
        /// </summary>
        protected override void OnDeviceClose()
        {
        }

        /// <summary>
        /// Releases exclusive control of a device.
        /// </summary>
        protected override void OnDeviceRelease()
        {
        }
    }
}
