// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the error a device raises.
namespace Microsoft.PointOfService
{
    using System;

    /// <summary>
    /// Represents an error raised by a device, such as a method called out of the UnifiedPOS order.
    /// </summary>
    public class PosControlException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PosControlException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PosControlException(string message)
            : base(message)
        {
        }
    }
}
