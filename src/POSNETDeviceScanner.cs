namespace POSDeviceService
{
    using System;
    using Microsoft.PointOfService;

    /// <summary>
    /// Represents a POS.NET Scanner device.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSNETDevice{Microsoft.PointOfService.Scanner}" />
    /// <seealso cref="POSDeviceService.IPOSNETDeviceScanner" />
    public class POSNETDeviceScanner : POSNETDevice<Scanner>, IPOSNETDeviceScanner, IPOSDeviceScanner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDeviceScanner"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        public POSNETDeviceScanner(Scanner device)
            : base(device)
        {
        }

        /// <summary>
        /// Occurs when scan data received.
        /// </summary>
        public event EventHandler<ScannerDataEventArgs> ScanDataEvent;

        /// <summary>
        /// Called when device enabled is changed.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        protected override void OnDeviceEnabledChanged(bool isEnabled)
        {
            // The base runs first so the device is enabled before data events are turned on.
            base.OnDeviceEnabledChanged(isEnabled);

            if (isEnabled)
            {
                this.Device.DataEvent += OnDeviceDataEvent;
                this.Device.DataEventEnabled = true;
                // With DecodeData on, ScanDataLabel holds the decoded label rather than staying
                // empty.
                this.Device.DecodeData = true;
            }
            else
            {
                this.Device.DataEvent -= OnDeviceDataEvent;
                this.Device.DataEventEnabled = false;
            }
        }

        /// <summary>
        /// Occurs when device data event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataEventArgs"/> instance containing the event data.</param>
        private void OnDeviceDataEvent(object sender, DataEventArgs e)
        {
            // Data is copied out before events are re-enabled, so a following scan cannot
            // overwrite these properties first.
            byte[] scanData = this.Device.ScanData;
            byte[] scanDataLabel = this.Device.ScanDataLabel;
            // The cast assumes POSBarCodeSymbology uses the same numeric values as the device's
            // ScanDataType.
            POSBarCodeSymbology scanDataType = (POSBarCodeSymbology)this.Device.ScanDataType;

            ScannerDataEventArgs args = new ScannerDataEventArgs(scanData, scanDataLabel, scanDataType);
            this.ScanDataEvent?.Invoke(this, args);

            if (this.DeviceEnabled)
            {
                // The device turns DataEventEnabled off after delivering each data event; it is
                // switched back on only while this wrapper is still enabled.
                this.Device.DataEventEnabled = true;
            }
        }
    }
}
