namespace POSDeviceService
{
    using System;
    using System.Windows.Documents;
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

        #region IPOSDevicePrinter imlementation members

        /// <summary>
        /// Print the specified data as string.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Print(string data)
        {
            this.Device.PrintNormal(PrinterStation.None, data);
        }

        /// <summary>
        /// Print the specified data as bytes array.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public void Print(byte[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Print the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public void Print(FixedDocument document)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sends the raw text.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public bool RawCommand(string command)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// raw text command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public bool RawCommand(byte[] command)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
