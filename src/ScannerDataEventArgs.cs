namespace POSDeviceService
{
    using System;

    /// <summary>
    /// Represents device scanner data.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class ScannerDataEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScannerDataEventArgs"/> class.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="decodedData">The decoded data.</param>
        /// <param name="symbology">The symbology.</param>
        /// <exception cref="System.ArgumentNullException">rawData</exception>
        public ScannerDataEventArgs(byte[] rawData, byte[] decodedData, POSBarCodeSymbology symbology)
        {
            // Raw data is required; decodedData may be null.
            if (rawData == null)
            {
                throw new ArgumentNullException(nameof(rawData));
            }

            // The arrays are stored by reference, not copied, so a change by the sender or a
            // handler is seen by every holder.
            this.RawData = rawData;
            this.DecodedData = decodedData;
            this.Symbology = symbology;
        }

        /// <summary>
        /// Gets the raw data.
        /// </summary>
        /// <value>
        /// The raw data.
        /// </value>
        public byte[] RawData { get; protected set; }

        /// <summary>
        /// Gets the decoded data.
        /// </summary>
        /// <value>
        /// The decoded data.
        /// </value>
        public byte[] DecodedData { get; protected set; }

        /// <summary>
        /// Gets the symbology.
        /// </summary>
        /// <value>
        /// The symbology.
        /// </value>
        public POSBarCodeSymbology Symbology { get; protected set; }
    }
}
