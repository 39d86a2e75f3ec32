namespace POSDeviceService
{
    using System;

    /// <summary>
    /// Provide detailed information about POS devices.
    /// </summary>
    public abstract class POSDeviceInfoBase : IPOSDeviceInfo
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets the device type.
        /// </summary>
        /// <value>
        /// The device type.
        /// </value>
        public abstract POSDeviceType Type { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceInfoBase"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <exception cref="System.ArgumentNullException">name.</exception>
        public POSDeviceInfoBase(string name)
        {
            // Whitespace-only names are rejected like null, all with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return name;
            }

            protected set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets the discovery service.
        /// </summary>
        /// <value>
        /// The discovery service.
        /// </value>
        public virtual IPOSDeviceDiscoveryService DiscoveryService { get; protected set; }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">DiscoveryService</exception>
        public virtual IPOSDevice CreateInstance()
        {
            // Creation is delegated to the discovery service that produced this info, which is why
            // the info keeps a reference to it.
            if (this.DiscoveryService == null)
            {
                throw new ArgumentNullException(nameof(this.DiscoveryService));
            }

            return this.DiscoveryService.Create(this);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T CreateInstance<T>() where T : IPOSDevice
        {
            // A plain cast: if the created device is not a T, this throws InvalidCastException
            // rather than returning a default.
            return (T)CreateInstance();
        }
    }
}
