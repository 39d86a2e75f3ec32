namespace POSDeviceService
{
    /// <summary>
    /// Represents the bar code symbology of scanned data, numbered as the UnifiedPOS scanner data types.
    /// </summary>
    public enum POSBarCodeSymbology
    {
        /// <summary>
        /// The symbology cannot be determined.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// UPC-A.
        /// </summary>
        Upca = 101,

        /// <summary>
        /// UPC-E.
        /// </summary>
        Upce = 102,

        /// <summary>
        /// EAN-8 (JAN-8).
        /// </summary>
        Ean8 = 103,

        /// <summary>
        /// EAN-13 (JAN-13).
        /// </summary>
        Ean13 = 104,

        /// <summary>
        /// Standard (discrete) 2 of 5.
        /// </summary>
        Standard2Of5 = 105,

        /// <summary>
        /// Interleaved 2 of 5.
        /// </summary>
        Interleaved2Of5 = 106,

        /// <summary>
        /// Codabar.
        /// </summary>
        Codabar = 107,

        /// <summary>
        /// Code 39.
        /// </summary>
        Code39 = 108,

        /// <summary>
        /// Code 93.
        /// </summary>
        Code93 = 109,

        /// <summary>
        /// Code 128.
        /// </summary>
        Code128 = 110,

        /// <summary>
        /// UPC-A with supplemental barcode.
        /// </summary>
        UpcaSupplemental = 111,

        /// <summary>
        /// UPC-E with supplemental barcode.
        /// </summary>
        UpceSupplemental = 112,

        /// <summary>
        /// UPC-D1.
        /// </summary>
        Upcd1 = 113,

        /// <summary>
        /// UPC-D2.
        /// </summary>
        Upcd2 = 114,

        /// <summary>
        /// UPC-D3.
        /// </summary>
        Upcd3 = 115,

        /// <summary>
        /// UPC-D4.
        /// </summary>
        Upcd4 = 116,

        /// <summary>
        /// UPC-D5.
        /// </summary>
        Upcd5 = 117,

        /// <summary>
        /// EAN-8 with supplemental barcode.
        /// </summary>
        Ean8Supplemental = 118,

        /// <summary>
        /// EAN-13 with supplemental barcode.
        /// </summary>
        Ean13Supplemental = 119,

        /// <summary>
        /// EAN-128 (GS1-128).
        /// </summary>
        Ean128 = 120,

        /// <summary>
        /// OCR-A.
        /// </summary>
        OcrA = 121,

        /// <summary>
        /// OCR-B.
        /// </summary>
        OcrB = 122,

        /// <summary>
        /// Code 128 with parsing.
        /// </summary>
        Code128Parsed = 123,

        /// <summary>
        /// GS1 DataBar (RSS-14).
        /// </summary>
        Gs1DataBar = 131,

        /// <summary>
        /// GS1 DataBar Expanded (RSS Expanded).
        /// </summary>
        Gs1DataBarExpanded = 132,

        /// <summary>
        /// GS1 DataBar Stacked Omnidirectional.
        /// </summary>
        Gs1DataBarStacked = 133,

        /// <summary>
        /// GS1 DataBar Expanded Stacked.
        /// </summary>
        Gs1DataBarExpandedStacked = 134,

        /// <summary>
        /// Composite component A.
        /// </summary>
        CompositeA = 151,

        /// <summary>
        /// Composite component B.
        /// </summary>
        CompositeB = 152,

        /// <summary>
        /// Composite component C.
        /// </summary>
        CompositeC = 153,

        /// <summary>
        /// PDF417.
        /// </summary>
        Pdf417 = 201,

        /// <summary>
        /// MaxiCode.
        /// </summary>
        MaxiCode = 202,

        /// <summary>
        /// Data Matrix.
        /// </summary>
        DataMatrix = 203,

        /// <summary>
        /// QR Code.
        /// </summary>
        QrCode = 204,

        /// <summary>
        /// Micro QR Code.
        /// </summary>
        MicroQrCode = 205,

        /// <summary>
        /// Aztec.
        /// </summary>
        Aztec = 206,

        /// <summary>
        /// Micro PDF417.
        /// </summary>
        MicroPdf417 = 207,

        /// <summary>
        /// Any other symbology; the codes from here on are the service's own.
        /// </summary>
        Other = 501,
    }
}
