namespace POSDeviceService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents an exception raised when a POS service cannot be found.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSException" />
    [Serializable]
    [DataContract]
    public class POSServiceNotFoundException : POSException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSServiceNotFoundException"/> class.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        public POSServiceNotFoundException(string serviceName)
            : this(serviceName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSServiceNotFoundException"/> class.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="message">The message.</param>
        /// <exception cref="System.ArgumentNullException">serviceName</exception>
        public POSServiceNotFoundException(string serviceName, string message)
            : base(message)
        {
            // Whitespace-only names are rejected too. The message may be null, in which case
            // Exception supplies its default text.
            if (string.IsNullOrWhiteSpace(serviceName))
            {
                throw new ArgumentNullException(nameof(serviceName));
            }

            this.ServiceName = serviceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSServiceNotFoundException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected POSServiceNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // The key must match the one written in GetObjectData; the whitespace check is not
                // repeated on deserialization.
                this.ServiceName = (string)info.GetValue("ServiceName", typeof(string));
            }
        }

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        /// <value>
        /// The name of the service.
        /// </value>
        public string ServiceName { get; protected set; }

        /// <summary>
        /// Sets the serialization info with information about the exception.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first so the standard exception fields are always stored;
            // ServiceName is then added under the key the serialization constructor reads.
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("ServiceName", this.ServiceName);
            }
        }
    }
}
