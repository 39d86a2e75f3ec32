namespace POSDeviceService
{
    using System;

    /// <summary>
    /// Represent the parameters for the Cash Drawer events.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class CashDrawerEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CashDrawerEventArgs"/> class.
        /// </summary>
        /// <param name="isOpen">if set to <c>true</c> [is open].</param>
        public CashDrawerEventArgs(bool isOpen)
        {
            // Snapshot of the drawer state when the event was raised; later drawer changes do not
            // update it.
            IsOpen = isOpen;
        }

        /// <summary>
        /// Gets the IsOpen.
        /// </summary>
        /// <value>
        /// The IsOpen.
        /// </value>
        public bool IsOpen { get; protected set; }
    }
}
