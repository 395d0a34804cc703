/*
 * Report management item kinds, with the generic Item at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public enum ReportManagementItemType
    {
        Item = 0,
        Report = 1,
        Folder = 2,
        ReportBuilder = 3
    }
}
