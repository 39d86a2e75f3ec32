// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the data event of an input device.
namespace Microsoft.PointOfService
{
    using System;

    /// <summary>
    /// Represents the parameters of the data event; the data itself is read from the device.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
    }
}
