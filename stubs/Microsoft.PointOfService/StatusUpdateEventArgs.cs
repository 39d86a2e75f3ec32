// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the data of a device's status update.
namespace Microsoft.PointOfService
{
    using System;

    /// <summary>
    /// Represents the parameters of the status update event.
    /// </summary>
    public class StatusUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StatusUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="status">The UnifiedPOS status code.</param>
        public StatusUpdateEventArgs(int status)
        {
            this.Status = status;
        }

        /// <summary>
        /// Gets the UnifiedPOS status code.
        /// </summary>
        public int Status { get; private set; }
    }
}
