/*
 * Grid tree node kinds where Folder is 0, the reverse of the ExportItemType order.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports.Grid
{
    public enum GridTreeItemType
    {
        Folder = 0,
        Report = 1,
    }
}
