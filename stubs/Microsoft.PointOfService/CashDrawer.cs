// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): a simulated cash drawer.
namespace Microsoft.PointOfService
{
    using System.Threading;

    /// <summary>
    /// A simulated cash drawer. It reports status 1 when it opens and 0 when it is shut.
    /// </summary>
    public class CashDrawer : PosCommon
    {
        /// <summary>
        /// Guards the drawer's state and wakes whoever waits for it to shut.
        /// </summary>
        private readonly object drawer = new object();

        /// <summary>
        /// Whether the drawer is open.
        /// </summary>
        private bool drawerOpened;

        /// <summary>
        /// Gets a value indicating whether the drawer is open.
        /// </summary>
        public bool DrawerOpened
        {
            get
            {
                lock (this.drawer)
                {
                    return this.drawerOpened;
                }
            }
        }

        /// <summary>
        /// Opens the drawer.
        /// </summary>
        public void OpenDrawer()
        {
            this.VerifyEnabled();
            lock (this.drawer)
            {
                this.drawerOpened = true;
            }

            this.OnStatusUpdate(1);
        }

        /// <summary>
        /// Blocks until the drawer is shut; the simulated drawer has no beeper, so the beep settings are not used.
        /// </summary>
        /// <param name="beepTimeout">The time before beeping, in milliseconds.</param>
        /// <param name="beepFrequency">The beep frequency, in hertz.</param>
        /// <param name="beepDuration">The beep duration, in milliseconds.</param>
        /// <param name="beepDelay">The delay between beeps, in milliseconds.</param>
        public void WaitForDrawerClose(int beepTimeout, int beepFrequency, int beepDuration, int beepDelay)
        {
            this.VerifyEnabled();
            lock (this.drawer)
            {
                while (this.drawerOpened)
                {
                    Monitor.Wait(this.drawer);
                }
            }
        }

        /// <summary>
        /// Hardware side: shuts the drawer, reports status 0 and wakes whoever waits.
        /// </summary>
        public void CloseDrawer()
        {
            lock (this.drawer)
            {
                this.drawerOpened = false;
                Monitor.PulseAll(this.drawer);
            }

            this.OnStatusUpdate(0);
        }
    }
}
