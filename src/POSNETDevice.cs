namespace POSDeviceService
{
    using System;
    using Microsoft.PointOfService;

    /// <summary>
    /// A base class for all POS.NET device implementations.
    /// </summary>
    public abstract class POSNETDevice<TPOSNETDevice> : POSDeviceBase, IPOSNETDevice where TPOSNETDevice : PosCommon
    {
        /// <summary>
        /// The device
        /// </summary>
        private TPOSNETDevice device;

        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDevice{TPOSNETDevice}"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <exception cref="System.ArgumentNullException">device</exception>
        public POSNETDevice(TPOSNETDevice device)
            : base()
        {
            // The parameterless base constructor is used, so Name is not set from the device here.
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            this.Device = device;
        }

        /// <summary>
        /// Gets or sets the device.
        /// </summary>
        /// <value>
        /// The device.
        /// </value>
        protected TPOSNETDevice Device
        {
            get
            {
                return device;
            }

            set
            {
                this.device = value;
            }
        }

        /// <summary>
        /// Gets the device object of the POSNET Device.
        /// </summary>
        /// <value>
        /// The device.
        /// </value>
        object IPOSNETDevice.Device
        {
            get
            {
                // Exposes the wrapped POS for .NET object as object so callers of IPOSNETDevice
                // need no generic type argument.
                return this.Device;
            }
        }

        /// <summary>
        /// Throws the exception.
        /// </summary>
        /// <param name="pcx">The PosControlException.</param>
        /// <exception cref="System.ArgumentNullException">pcx</exception>
        protected virtual void ThrowException(PosControlException pcx)
        {
            // Every override must throw: the catch blocks in the open, close, claim, release and
            // enable hooks rely on this and would otherwise swallow the device failure.
            if (pcx == null)
            {
                throw new ArgumentNullException(nameof(pcx));
            }

            // The original PosControlException is kept as the inner exception so its error details
            // stay available.
            throw new POSException("Exception", pcx);
        }

        /// <summary>
        /// Called when POS device status changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="StatusUpdateEventArgs"/> instance containing the event data.</param>
        protected virtual void OnPOSNETDeviceStatusChanged(object sender, StatusUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Opens the device.
        /// </summary>
        protected override void OnDeviceOpen()
        {
            try
            {
                this.Device.Open();
            }
            catch (PosControlException e)
            {
                this.ThrowException(e);
            }
        }

        /// <summary>
        /// Closes the device.
        /// </summary>
        protected override void OnDeviceClose()
        {
            try
            {
                this.Device.Close();
            }
            catch (PosControlException e)
            {
                this.ThrowException(e);
            }
        }

        /// <summary>
        /// Claims a device for exclusive use.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        protected override void OnDeviceClaim(int timeout)
        {
            try
            {
                this.Device.Claim(timeout);
            }
            catch (PosControlException pcx)
            {
                this.ThrowException(pcx);
            }
        }

        /// <summary>
        /// Releases exclusive control of a device.
        /// </summary>
        protected override void OnDeviceRelease()
        {
            try
            {
                this.Device.Release();
            }
            catch (PosControlException pcx)
            {
                ThrowException(pcx);
            }
        }

        /// <summary>
        /// Called when device enabled changed.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        protected override void OnDeviceEnabledChanged(bool isEnabled)
        {
            // The base setter has already stored the new value before this runs, so a failure
            // below leaves DeviceEnabled reporting the new state.
            base.OnDeviceEnabledChanged(isEnabled);
            try
            {
                this.Device.DeviceEnabled = isEnabled;
            }
            catch (PosControlException pcx)
            {
                this.ThrowException(pcx);
            }

            // The setter calls this only on a real change, so the handler is attached at most once
            // and detached once; status events are heard only while enabled.
            if (isEnabled)
            {
                this.Device.StatusUpdateEvent += OnPOSNETDeviceStatusChanged;
            }
            else
            {
                this.Device.StatusUpdateEvent -= OnPOSNETDeviceStatusChanged;
            }
        }
    }
}
