namespace POSDeviceService
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// POS Device Base class.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSDevice" />
    public abstract class POSDeviceBase : IPOSDevice
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// The device enabled.
        /// </summary>
        private bool deviceEnabled;

        /// <summary>
        /// The default claim time out.
        /// </summary>
        private int defaultClaimTimeOut = 1000;

        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceBase"/> class.
        /// </summary>
        public POSDeviceBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceBase"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <exception cref="System.ArgumentNullException">name.</exception>
        public POSDeviceBase(string name)
        {
            // Empty and whitespace-only names are rejected as well as null, all with
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // The parameterless constructor skips this check and leaves Name null until a subclass
            // sets it.
            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public virtual string Name
        {
            get
            {
                return this.name;
            }

            protected set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [device enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [device enabled]; otherwise, <c>false</c>.
        /// </value>
        public virtual bool DeviceEnabled
        {
            get
            {
                return this.deviceEnabled;
            }

            set
            {
                // if the current value is different from the existing one, fire OnDeviceEnabledChanged event.
                if (this.deviceEnabled != value)
                {
                    // The field is updated before the hook runs, so if the hook throws,
                    // DeviceEnabled still reports the new value. Setting the same value again
                    // fires nothing.
                    this.deviceEnabled = value;
                    this.OnDeviceEnabledChanged(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default claim timeout.
        /// </summary>
        /// <value>
        /// The default claim timeout.
        /// </value>
        public int DefaultClaimTimeout
        {
            get
            {
                return this.defaultClaimTimeOut;
            }

            set
            {
                // Only positive timeouts are accepted; zero or a negative value throws
                // ArgumentNullException and keeps the previous value, which starts at 1000.
                if (value <= 0)
                {
                    throw new ArgumentNullException(nameof(this.DefaultClaimTimeout));
                }

                this.defaultClaimTimeOut = value;
            }
        }

        /// <summary>
        /// Called when device enabled has changed.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        protected virtual void OnDeviceEnabledChanged(bool isEnabled)
        {
        }

        /// <summary>
        /// Opens the device.
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        protected virtual void OnDeviceOpen()
        {
            // Subclasses must override the open, close, claim and release hooks; these defaults
            // throw, so Open, Close, Claim and Release fail without an override.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called when device opened.
        /// </summary>
        protected virtual void OnDeviceOpened()
        {
        }

        /// <summary>
        /// Closes the device.
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        protected virtual void OnDeviceClose()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called when device closed.
        /// </summary>
        protected virtual void OnDeviceClosed()
        {
        }

        /// <summary>
        /// Claims a device for exclusive use.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        protected virtual void OnDeviceClaim(int timeout)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Releases exclusive control of a device.
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        protected virtual void OnDeviceRelease()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called when device is claimed.
        /// </summary>
        protected virtual void OnDeviceClaimed()
        {
        }

        #region IPOSDevice Members

        /// <summary>
        /// Claims this instance.
        /// </summary>
        public void Claim()
        {
            // Reads the timeout at call time, so a later change to DefaultClaimTimeout affects
            // only later claims.
            this.Claim(this.DefaultClaimTimeout);
        }

        /// <summary>
        /// Claims the this instance Async.
        /// </summary>
        public Task ClaimAsync()
        {
            // Runs the synchronous call on a thread-pool thread; exceptions from the hooks surface
            // through the returned Task, not at this call.
            return Task.Run(() =>
            {
                this.Claim();
            });
        }

        /// <summary>
        /// Claims the specified timeout.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        public void Claim(int timeout)
        {
            // OnDeviceClaimed runs only when OnDeviceClaim returned without throwing.
            this.OnDeviceClaim(timeout);
            this.OnDeviceClaimed();
        }

        /// <summary>
        /// Claims the specified timeout Async.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        public Task ClaimAsync(int timeout)
        {
            return Task.Run(() =>
            {
                this.Claim(timeout);
            });
        }

        /// <summary>
        /// Releases this instance.
        /// </summary>
        public void Release()
        {
            // Unlike Claim, Open and Close, release has no follow-up hook.
            this.OnDeviceRelease();
        }

        /// <summary>
        /// Releases this instance Async.
        /// </summary>
        public Task ReleaseAsync()
        {
            return Task.Run(() =>
            {
                this.Release();
            });
        }

        /// <summary>
        /// Opens this instance.
        /// </summary>
        public void Open()
        {
            // OnDeviceOpened runs only after OnDeviceOpen succeeded; Close below follows the same
            // order.
            this.OnDeviceOpen();
            this.OnDeviceOpened();
        }

        /// <summary>
        /// Opens this instance Async.
        /// </summary>
        public Task OpenAsync()
        {
            return Task.Run(() =>
            {
                this.Open();
            });
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public void Close()
        {
            this.OnDeviceClose();
            this.OnDeviceClosed();
        }

        /// <summary>
        /// Closes this instance Async.
        /// </summary>
        public Task CloseAsync()
        {
            return Task.Run(() =>
            {
                this.Close();
            });
        }

        #endregion
    }
}
