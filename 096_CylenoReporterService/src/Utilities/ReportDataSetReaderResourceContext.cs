namespace Cyleno.Reporter.Service.Utilities;

/// <summary>
/// The context of a report data set reader that a web view keeps open while it pages through a data set;
/// its storage is ReportDataSetReaderResourceStorageService.
/// </summary>
public class ReportDataSetReaderResourceContext
{
}
