/*
 * Declares the contracts for a POS device, a named device that can be opened, claimed (with an
 * optional or default timeout), enabled, released and closed, each in a blocking and a task-based
 * form, plus a cash drawer that can be opened, waited on until closed and report status changes.
 */
#region

using System;
using System.Threading.Tasks;

#endregion

namespace POSDeviceService
{
    public interface IPOSDevice
    {
        /// <summary>
        ///     The unique name of the device
        /// </summary>
        string Name { get; }

        bool DeviceEnabled { get; set; }
        int DefaultClaimTimeout { get; set; }
        void Claim();
        Task ClaimAsync();
        void Claim(int timeout);
        Task ClaimAsync(int timeout);
        void Release();
        Task ReleaseAsync();
        void Open();
        Task OpenAsync();
        void Close();
        Task CloseAsync();
    }

    public interface IPOSDeviceCashDrawer : IPOSDevice
    {
        event EventHandler<CashDrawerEventArgs> DrawerStatusChangeEvent;

        bool IsDrawerOpen { get; }

        void OpenDrawer();
        Task OpenDrawerAsync();
        void WaitForDrawerClose();
        Task WaitForDrawerCloseAsync();
    }
}
