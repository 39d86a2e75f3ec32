namespace POSDeviceService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a POS Device exception base.
    /// </summary>
    /// <seealso cref="System.Exception" />
    [Serializable]
    public class POSException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        public POSException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public POSException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public POSException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public POSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="args">The arguments.</param>
        public POSException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="POSException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected POSException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
