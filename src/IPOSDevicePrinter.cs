/*
 * Declares a printer device that prints text, bytes or a fixed document and sends raw commands.
 */
#region

using System.Windows.Documents;

#endregion

namespace POSDeviceService
{
    public interface IPOSDevicePrinter : IPOSDevice
    {
        void Print(string data);
        void Print(byte[] data);
        void Print(FixedDocument document);

        bool RawCommand(byte[] command);
        bool RawCommand(string command);

    }
}
