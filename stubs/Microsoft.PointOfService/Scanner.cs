// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): a simulated bar code scanner.
namespace Microsoft.PointOfService
{
    using System;
    using System.Text;

    /// <summary>
    /// A simulated bar code scanner.
    /// </summary>
    public class Scanner : PosCommon
    {
        /// <summary>
        /// Occurs when a scan is delivered.
        /// </summary>
        public event EventHandler<DataEventArgs> DataEvent;

        /// <summary>
        /// Gets or sets a value indicating whether a scan may be delivered; each delivery turns it off.
        /// </summary>
        public bool DataEventEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scans are decoded into label and symbology.
        /// </summary>
        public bool DecodeData { get; set; }

        /// <summary>
        /// Gets the raw data of the last scan.
        /// </summary>
        public byte[] ScanData { get; private set; }

        /// <summary>
        /// Gets the decoded label of the last scan.
        /// </summary>
        public byte[] ScanDataLabel { get; private set; }

        /// <summary>
        /// Gets the UnifiedPOS symbology code of the last scan.
        /// </summary>
        public int ScanDataType { get; private set; }

        /// <summary>
        /// Hardware side: scans a label, delivered only while the device and its data events are enabled.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="symbology">The UnifiedPOS symbology code of the label.</param>
        public void Scan(string label, int symbology)
        {
            if (!this.DeviceEnabled || !this.DataEventEnabled)
            {
                return;
            }

            this.ScanData = Encoding.ASCII.GetBytes(label);
            this.ScanDataLabel = this.DecodeData ? this.ScanData : new byte[0];
            this.ScanDataType = this.DecodeData ? symbology : 0;
            this.DataEventEnabled = false;
            this.DataEvent?.Invoke(this, new DataEventArgs());
        }
    }
}
