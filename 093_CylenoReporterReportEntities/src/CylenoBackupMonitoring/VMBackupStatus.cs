namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
    /// <summary>
    /// Row type of this monitoring report, registered keyless by ReportsEntityContext. The tree
    /// holds no column list for it, so it maps no columns and carries no ReportEntity mark.
    /// </summary>
    public class VMBackupStatus
    {
    }
}
