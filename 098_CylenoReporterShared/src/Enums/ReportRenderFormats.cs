using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Zero is Pdf, so a format that was never set gives a Pdf render.
    /// </summary>
    public enum ReportRenderFormats
    {
        Pdf = 0,
        Csv = 1,
        Xml = 2,
        Word = 3,
        Excel = 4,
        WordOpenXml = 5,
        ExcelOpenXml = 6,
        // Members that 101's format table names and no file declares: their stored numbers are unknown,
        // so they take the next free numbers.
        CsvData = 7,
        PortableDocumentFormat = 8,
        WordDocument = 9,
        ExcelImagesOnly = 10,
        WordImagesOnly = 11
    }
}
