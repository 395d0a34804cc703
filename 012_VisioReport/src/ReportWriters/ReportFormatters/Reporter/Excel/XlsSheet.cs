namespace ReportWriters.ReportFormatters.Reporter.Excel
{
    // The Excel engine (ExcelObjectModelEngine) names these three types in its using aliases only.
    public class XlsSheet
    {
    }

    public class ExcelData
    {
    }

    public enum ChartType
    {
    }
}
