namespace POSDeviceService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using Microsoft.PointOfService;

    /// <summary>
    /// Represents a POS.NET Discovery Service.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSDeviceDiscoveryService" />
    [Export(typeof(IPOSDeviceDiscoveryService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class POSNETDiscoveryService : POSDeviceDiscoveryServiceBase, IPartImportsSatisfiedNotification
    {
        /// <summary>
        /// The device explorer.
        /// </summary>
        private PosExplorer deviceExplorer;

        /// <summary>
        /// Initializes a new instance of the <see cref="POSNETDiscoveryService"/> class.
        /// </summary>
        [ImportingConstructor]
        public POSNETDiscoveryService()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the device explorer.
        /// </summary>
        /// <value>
        /// The device explorer.
        /// </value>
        public PosExplorer DeviceExplorer
        {
            get
            {
                return this.deviceExplorer;
            }

            protected set
            {
                this.deviceExplorer = value;
            }
        }

        /// <summary>
        /// Creates the POS net device information.
        /// </summary>
        /// <param name="di">The device information.</param>
        /// <returns>
        /// The POS.NET Device information.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">di</exception>
        private IPOSNETDeviceInfo CreatePOSNetDeviceInfo(DeviceInfo di)
        {
            if (di == null)
            {
                throw new ArgumentNullException(nameof(di));
            }

            // Each call builds a new info object, so two results for the same device are never the
            // same instance.
            return new POSNETDeviceInfo(di, this);
        }

        /// <summary>
        /// Determines whether [is supported device] [the specified device information].
        /// </summary>
        /// <param name="di">The device information.</param>
        /// <returns>
        /// TRUE if the specified device information is supported; Otherwise, FALSE.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">di</exception>
        public bool IsSupportedDevice(DeviceInfo di)
        {
            if (di == null)
            {
                throw new ArgumentNullException(nameof(di));
            }

            // Exact, case-sensitive type names; only these three kinds have wrapper classes in
            // Create.
            return di.Type == "CashDrawer" ||
                di.Type == "PosPrinter" ||
                di.Type == "Scanner";
        }

        /// <summary>
        /// Retrieves POS device information.
        /// </summary>
        /// <returns>
        /// The IEnumerable of POS device information.
        /// </returns>
        public override IEnumerable<IPOSDeviceInfo> Get()
        {
            // DeviceExplorer stays null when PosExplorer could not be created, so Get returns an
            // empty list instead of failing.
            if (this.DeviceExplorer != null)
            {
                // The query is lazy: each enumeration calls GetDevices again and creates new info
                // objects.
                return from di in this.deviceExplorer.GetDevices().OfType<DeviceInfo>()
                       where this.IsSupportedDevice(di)
                       select this.CreatePOSNetDeviceInfo(di);
            }

            return new List<IPOSDeviceInfo>();
        }

        /// <summary>
        /// Creates the specified device information.
        /// </summary>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">deviceInfo</exception>
        /// <exception cref="System.ArgumentException"></exception>
        /// <exception cref="System.NotSupportedException"></exception>
        public override IPOSDevice Create(IPOSDeviceInfo deviceInfo)
        {
            if (deviceInfo == null)
            {
                throw new ArgumentNullException(nameof(deviceInfo));
            }

            // Only info produced by this service type carries the DeviceInfo needed by
            // CreateInstance; anything else throws ArgumentException.
            POSNETDeviceInfo pdi = deviceInfo as POSNETDeviceInfo;

            if (pdi == null)
            {
                throw new ArgumentException();
            }

            if (pdi.DeviceInfo.Type == "CashDrawer")
            {
                // If CreateInstance returns an object of another type, the as cast gives null and
                // the wrapper constructor throws ArgumentNullException.
                return new POSNETDeviceCashDrawer(this.deviceExplorer.CreateInstance(pdi.DeviceInfo) as CashDrawer);
            }
            else if (pdi.DeviceInfo.Type == "PosPrinter")
            {
                return new POSNETDevicePrinter(this.deviceExplorer.CreateInstance(pdi.DeviceInfo) as PosPrinter);
            }
            else if (pdi.DeviceInfo.Type == "Scanner")
            {
                return new POSNETDeviceScanner(this.deviceExplorer.CreateInstance(pdi.DeviceInfo) as Scanner);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Creates the specified device information.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deviceInfo">The device information.</param>
        /// <returns></returns>
        public override T Create<T>(IPOSDeviceInfo deviceInfo)
        {
            // Throws InvalidCastException when the created wrapper is not a T.
            return (T)this.Create(deviceInfo);
        }

        /// <summary>
        /// Called when [imports satisfied].
        /// </summary>
        public void OnImportsSatisfied()
        {
            try
            {
                // Created after composition rather than in the constructor; if construction throws
                // NullReferenceException, DeviceExplorer stays null and Get returns nothing.
                this.DeviceExplorer = new PosExplorer();
                // Handlers are attached only when the explorer was created, since the assignment
                // comes first.
                this.DeviceExplorer.DeviceAddedEvent += OnDeviceAddedEvent;
                this.DeviceExplorer.DeviceRemovedEvent += OnDeviceRemovedEvent;
            }
            catch (NullReferenceException)
            {
                // Ignored for running on Non-POS environment.
            }
        }

        /// <summary>
        /// Called when device removed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DeviceChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeviceRemovedEvent(object sender, DeviceChangedEventArgs e)
        {
            // Raised for any device type the explorer reports, not only the three Get returns, and
            // with a new info object, so handlers should match devices by Name, not by reference.
            OnRaiseDeviceRemoved(new POSDeviceEventArgs(new POSNETDeviceInfo(e.Device, this)));
        }

        /// <summary>
        /// Called when device added event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DeviceChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeviceAddedEvent(object sender, DeviceChangedEventArgs e)
        {
            OnRaiseDeviceAdded(new POSDeviceEventArgs(new POSNETDeviceInfo(e.Device, this)));
        }
    }
}
