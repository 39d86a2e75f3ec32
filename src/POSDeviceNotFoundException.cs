namespace POSDeviceService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents an exception raised when a POS device cannot be found.
    /// </summary>
    /// <seealso cref="POSDeviceService.POSException" />
    [Serializable]
    [DataContract]
    public class POSDeviceNotFoundException : POSException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceNotFoundException"/> class.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        public POSDeviceNotFoundException(string deviceName)
            : this(deviceName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceNotFoundException"/> class.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="message">The message.</param>
        /// <exception cref="System.ArgumentNullException">deviceName</exception>
        public POSDeviceNotFoundException(string deviceName, string message)
            : base(message)
        {
            // Whitespace-only names are rejected too. The message may be null, in which case
            // Exception supplies its default text.
            if (string.IsNullOrWhiteSpace(deviceName))
            {
                throw new ArgumentNullException(nameof(deviceName));
            }

            this.DeviceName = deviceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSDeviceNotFoundException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected POSDeviceNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // The key must match the one written in GetObjectData; the whitespace check is not
                // repeated on deserialization.
                this.DeviceName = (string)info.GetValue("DeviceName", typeof(string));
            }
        }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        /// <value>
        /// The name of the device.
        /// </value>
        public string DeviceName { get; protected set; }

        /// <summary>
        /// Sets the serialization info with information about the exception.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first so the standard exception fields are always stored;
            // DeviceName is then added under the key the serialization constructor reads.
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("DeviceName", this.DeviceName);
            }
        }
    }
}
