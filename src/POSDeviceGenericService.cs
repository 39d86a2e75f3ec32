namespace POSDeviceService
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;

    /// <summary>
    /// Provide POS device discovery services implementations.
    /// </summary>
    /// <seealso cref="POSDeviceService.IPOSDeviceGenericService" />
    /// <seealso cref="IPartImportsSatisfiedNotification" />
    [Export]
    [Export(typeof(IPOSDeviceGenericService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class POSDeviceGenericService : IPOSDeviceGenericService, IPartImportsSatisfiedNotification
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceGenericService"/> class.
        /// </summary>
        [ImportingConstructor]
        public POSDeviceGenericService()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the discovery services.
        /// </summary>
        /// <value>
        /// The discovery services.
        /// </value>
        [ImportMany(typeof(IPOSDeviceDiscoveryService))]
        public IEnumerable<IPOSDeviceDiscoveryService> DiscoveryServices { get; set; }

        /// <summary>
        /// Retrieves POS device information.
        /// </summary>
        /// <returns>
        /// The IEnumerable of POS device information.
        /// </returns>
        public virtual IEnumerable<IPOSDeviceInfo> Get()
        {
            // Flattens the results of every imported discovery service into a list, so callers get
            // a snapshot and each service is queried once per call. DiscoveryServices must already
            // be set by composition.
            return this.DiscoveryServices.SelectMany(service => service.Get()).ToList();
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
            // Uses each service's own Get(type), so a service can filter at its source instead of
            // filtering its full Get result.
            return this.DiscoveryServices.SelectMany(service => service.Get(type)).ToList();
        }

        /// <summary>
        /// Called when the import is called.
        /// </summary>
        public virtual void OnImportsSatisfied()
        {
        }
    }
}
