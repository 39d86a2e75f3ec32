// Stands in for Microsoft's POS for .NET (Microsoft.PointOfService): the stations of a printer.
namespace Microsoft.PointOfService
{
    /// <summary>
    /// Represents the station of a printer to print on.
    /// </summary>
    public enum PrinterStation
    {
        /// <summary>
        /// No station named.
        /// </summary>
        None = 0,

        /// <summary>
        /// The receipt station.
        /// </summary>
        Receipt,
    }
}
