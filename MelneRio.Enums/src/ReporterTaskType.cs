namespace MelneRio.Enums
{
    /// <summary>
    /// Type of a reporter task, read from the TaskType/TypeID column of reporter.Task. The numbers
    /// are those of the reporter's DBCommon.TaskType and Cyleno.Reporter.Shared.Enums.TaskType
    /// (0 collection, 1 reporting, 2 partitioning, 3 data administration, 4 monitoring, 5 changes,
    /// 6 aggregating, 7 Hyper-V, 8 backup, 9 vCloud, 10 capacity planning, 11 object properties,
    /// 12 business view, 14 licence report, 15 categorization refresh); the reporter (010) and the
    /// retriever (106) use several names for one number. The types the reporter skips as not
    /// supported (Exchange, file dump, SharePoint, SQL, SPC), OneTouch, cost calculation and the
    /// scheduled-reports marker have no number in this tree: they take numbers above the known ones.
    /// </summary>
    public enum ReporterTaskType
    {
        None = -1,
        EnumeratingEvteToTask = 0,
        EvteToEnumerating = EnumeratingEvteToTask,
        EvteTo = EnumeratingEvteToTask,
        DataCollection = EnumeratingEvteToTask,
        ReportingTask = 1,
        Reporting = ReportingTask,
        ReportScheduling = ReportingTask,
        PartitioningTask = 2,
        DataAdministrationTask = 3,
        StorageSpaceBackup = DataAdministrationTask,
        Monitoring = 4,
        ChangesCollect = 5,
        Aggregating = 6,
        EnumeratingHyperVTask = 7,
        HyperVEnumerating = EnumeratingHyperVTask,
        HyperVDataCollect = EnumeratingHyperVTask,
        HyperV = EnumeratingHyperVTask,
        EnumeratingBackupTask = 8,
        BackupEnumerating = EnumeratingBackupTask,
        Backup = EnumeratingBackupTask,
        EnumeratingvCloudTask = 9,
        VCloudDirectorEnumerating = EnumeratingvCloudTask,
        CapacityPlanningTask = 10,
        CapacityPlanning = CapacityPlanningTask,
        CapacityPlanningCalculation = CapacityPlanningTask,
        AggregatePropertiesTask = 11,
        ObjPropCollector = AggregatePropertiesTask,
        BusinessViewDataTask = 12,
        BusinessView = BusinessViewDataTask,
        LicenseReportTask = 14,
        LicenseReporting = LicenseReportTask,
        BusinessViewSCCatRefreshTask = 15,
        ExChangeTask = 16,
        FileDumpTask = 17,
        SharePointTask = 18,
        SqlTask = 19,
        EnumeratingSpcTask = 21,
        OneTouch = 22,
        CostCalculation = 23,
        ScheduledReports = 24,
    }
}
