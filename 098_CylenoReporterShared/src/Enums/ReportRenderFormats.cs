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
        ExcelOpenXml = 6
    }
}
