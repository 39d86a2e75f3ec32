// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the base of the devices it drives.
namespace Microsoft.PointOfService
{
    using System;

    /// <summary>
    /// The base of the simulated devices: keeps the UnifiedPOS order of open, claim and enable.
    /// </summary>
    public abstract class PosCommon
    {
        /// <summary>
        /// Whether the device is open.
        /// </summary>
        private bool opened;

        /// <summary>
        /// Whether the device is claimed.
        /// </summary>
        private bool claimed;

        /// <summary>
        /// Whether the device is enabled.
        /// </summary>
        private bool deviceEnabled;

        /// <summary>
        /// Occurs when the device reports a status.
        /// </summary>
        public event EventHandler<StatusUpdateEventArgs> StatusUpdateEvent;

        /// <summary>
        /// Gets or sets a value indicating whether the device is enabled; it must be claimed to be enabled.
        /// </summary>
        /// <exception cref="PosControlException">The device is enabled before it is claimed.</exception>
        public bool DeviceEnabled
        {
            get
            {
                return this.deviceEnabled;
            }

            set
            {
                if (value && !this.claimed)
                {
                    throw new PosControlException("The device must be claimed before it is enabled.");
                }

                this.deviceEnabled = value;
            }
        }

        /// <summary>
        /// Opens the device.
        /// </summary>
        public void Open()
        {
            this.opened = true;
        }

        /// <summary>
        /// Closes the device, releasing and disabling it.
        /// </summary>
        public void Close()
        {
            this.Release();
            this.opened = false;
        }

        /// <summary>
        /// Claims the device for exclusive use; it must be open.
        /// </summary>
        /// <param name="timeout">The timeout, in milliseconds.</param>
        /// <exception cref="PosControlException">The device is not open.</exception>
        public void Claim(int timeout)
        {
            if (!this.opened)
            {
                throw new PosControlException("The device must be opened before it is claimed.");
            }

            this.claimed = true;
        }

        /// <summary>
        /// Releases the device, disabling it.
        /// </summary>
        public void Release()
        {
            this.deviceEnabled = false;
            this.claimed = false;
        }

        /// <summary>
        /// Throws unless the device is enabled, as each device's own methods need.
        /// </summary>
        /// <exception cref="PosControlException">The device is not enabled.</exception>
        protected void VerifyEnabled()
        {
            if (!this.deviceEnabled)
            {
                throw new PosControlException("The device must be enabled.");
            }
        }

        /// <summary>
        /// Reports a status of the device.
        /// </summary>
        /// <param name="status">The UnifiedPOS status code.</param>
        protected void OnStatusUpdate(int status)
        {
            this.StatusUpdateEvent?.Invoke(this, new StatusUpdateEventArgs(status));
        }
    }
}
