/*
 * Export item kinds where Report is 0, the reverse of GridTreeItemType, where Folder is 0.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    public enum ExportItemType
    {
        Report = 0,
        Folder = 1
    }
}
