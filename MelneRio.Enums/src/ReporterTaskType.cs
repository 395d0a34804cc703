namespace MelneRio.Enums
{
    /// <summary>
    /// Type of a reporter task, read from the TaskType/TypeID column of reporter.Task. The numbers
    /// are those of MelneRio.Proto.ReporterTaskType (068), DBCommon.TaskType and
    /// Cyleno.Reporter.Shared.Enums.TaskType (-1 unknown, 0 collection, 1 reporting, 2 partitioning,
    /// 3 data administration, 4 monitoring, 5 changes, 6 aggregating, 7 Hyper-V, 8 backup, 9 vCloud,
    /// 10 capacity planning, 11 object properties, 12 business view, 14 licence report, 15 DPPO
    /// refresh, 20 index upgrade, 100-102 scheduled dashboard/folder/report); the reporter (010)
    /// and the retriever (106) use several names for one number. The types the reporter skips as
    /// not supported (Exchange, file dump, SharePoint, SQL, SPC), OneTouch, cost calculation and
    /// the categorization refresh have no number in this tree: they take free numbers.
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
        DppoRefreshData = 15,
        IndexesUpgrade = 20,
        ScheduleDashboard = 100,
        ScheduleFolder = 101,
        ScheduleReporting = 102,
        ScheduledReports = ScheduleReporting,
        BusinessViewSCCatRefreshTask = 16,
        ExChangeTask = 17,
        FileDumpTask = 18,
        SharePointTask = 19,
        SqlTask = 21,
        EnumeratingSpcTask = 22,
        OneTouch = 23,
        CostCalculation = 24,
    }
}
