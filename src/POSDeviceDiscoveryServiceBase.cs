namespace POSDeviceService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a base class for POS Device Discovery Service implementations.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSDeviceDiscoveryService" />
    public abstract class POSDeviceDiscoveryServiceBase : IPOSDeviceDiscoveryService
    {
        /// <summary>
        /// Retrieves POS device information.
        /// </summary>
        /// <returns>The IEnumerable of POS device information.</returns>
        public abstract IEnumerable<IPOSDeviceInfo> Get();

        /// <summary>
        /// Creates the specified device information.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns></returns>
        public abstract IPOSDevice Create(IPOSDeviceInfo deviceInfo);

        /// <summary>
        /// Creates the specified device information.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns></returns>
        public abstract T Create<T>(IPOSDeviceInfo deviceInfo) where T : IPOSDevice;

        /// <summary>
        /// Occurs when POS device added.
        /// </summary>
        public event EventHandler<POSDeviceEventArgs> DeviceAdded;

        /// <summary>
        /// Occurs when POS device removed.
        /// </summary>
        public event EventHandler<POSDeviceEventArgs> DeviceRemoved;

        /// <summary>
        /// Called when device added.
        /// </summary>
        /// <param name="args">The argument.</param>
        /// <exception cref="System.ArgumentNullException">args</exception>
        protected void OnRaiseDeviceAdded(POSDeviceEventArgs args)
        {
            // Null args are rejected so handlers can rely on a non-null DeviceInfo. Handlers run
            // synchronously on the raising thread.
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            // The null-conditional call makes raising with no subscribers a no-op.
            this.DeviceAdded?.Invoke(this, args);
        }

        /// <summary>
        /// Called when device removed.
        /// </summary>
        /// <param name="args">The argument.</param>
        /// <exception cref="System.ArgumentNullException">args</exception>
        protected void OnRaiseDeviceRemoved(POSDeviceEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            this.DeviceRemoved?.Invoke(this, args);
        }

        /// <summary>
        /// Get POS device information by device type.
        /// </summary>
        /// <param name="type">The POS device type.</param>
        /// <returns>
        /// The IEnumerable of POS device information.
        /// </returns>
        public virtual IEnumerable<IPOSDeviceInfo> Get(POSDeviceType type)
        {
            // Filters the full Get result lazily, so each enumeration calls Get again; an override
            // can ask its source by type instead.
            return Get().Where(x => x.Type == type);
        }
    }
}
