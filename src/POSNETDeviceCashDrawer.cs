namespace POSDeviceService
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.PointOfService;

    /// <summary>
    /// Represents a POS.NET Cash Drawer device.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSNETDevice{Microsoft.PointOfService.CashDrawer}" />
    /// <seealso cref="POSDeviceService.IPOSNETDeviceCashDrawer" />
    public class POSNETDeviceCashDrawer : POSNETDevice<CashDrawer>, IPOSNETDeviceCashDrawer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDeviceCashDrawer"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        public POSNETDeviceCashDrawer(CashDrawer device)
            : base(device)
        {
        }

        /// <summary>
        /// Occurs when the POS device status changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="StatusUpdateEventArgs"/> instance containing the event data.</param>
        protected override void OnPOSNETDeviceStatusChanged(object sender, StatusUpdateEventArgs e)
        {
            base.OnPOSNETDeviceStatusChanged(sender, e);

            // Only a status of 1 is reported as open; any other status value is reported as
            // closed.
            CashDrawerEventArgs cdEventArgs = new CashDrawerEventArgs(e.Status == 1);
            // Raised on the thread that delivers the status event, not necessarily the caller's
            // thread.
            this.DrawerStatusChangeEvent?.Invoke(this, cdEventArgs);
        }

        /// <summary>
        /// Occurs when [drawer status change event].
        /// </summary>
        public event EventHandler<CashDrawerEventArgs> DrawerStatusChangeEvent;

        #region IPOSDeviceCashDrawer Members

        /// <summary>
        /// Gets a value indicating whether this instance is open.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is open; otherwise, <c>false</c>.
        /// </value>
        public bool IsDrawerOpen
        {
            get
            {
                // Reads the device on each access rather than remembering the last event, so it
                // answers even while status events are off.
                return this.Device.DrawerOpened;
            }
        }

        /// <summary>
        /// Opens the drawer.
        /// </summary>
        public void OpenDrawer()
        {
            this.Device.OpenDrawer();
        }

        /// <summary>
        /// Opens the drawer.Async
        /// </summary>
        public Task OpenDrawerAsync()
        {
            return Task.Run(() =>
            {
                this.OpenDrawer();
            });
        }

        /// <summary>
        /// Waits for drawer close.
        /// </summary>
        public void WaitForDrawerClose()
        {
            // Blocks until the device reports the drawer closed; the async variant keeps the
            // caller's thread free.
            this.Device.WaitForDrawerClose(1000, 100, 500, 0);
        }

        /// <summary>
        /// Waits for drawer close.Async
        /// </summary>
        public Task WaitForDrawerCloseAsync()
        {
            return Task.Run(() =>
            {
                this.WaitForDrawerClose();
            });
        }

        #endregion
    }
}
