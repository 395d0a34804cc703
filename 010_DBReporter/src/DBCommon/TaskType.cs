namespace DBCommon
{
    /// <summary>
    /// Type of launched task
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// Enumerate
        /// </summary>
        Enumerating = 0,
        /// <summary>
        /// Report update
        /// </summary>
        Reporting = 1,
        /// <summary>
        /// Partitioning
        /// </summary>
        Partitioning = 2,
        /// <summary>
        /// Data administration
        /// </summary>
        DataAdministration = 3,
        /// <summary>
        /// Root services monitoring
        /// </summary>
        Monitoring = 4,
        /// <summary>
        /// Changes tracker
        /// </summary>
        ChangesCollecting = 5,
        /// <summary>
        /// Hourly Aggregating
        /// </summary>
        Aggregating = 6,
        /// <summary>
        /// Hyper-V actions
        /// </summary>
        HyperV = 7,
        /// <summary>
        /// Backup (Cyleno B&amp;R)
        /// </summary>
        Backup = 8,
        /// <summary>
        /// EvteTo cloud director collection
        /// </summary>
        vCloud = 9,
        /// <summary>
        /// Capacity planning
        /// </summary>
        CapacityPlanning = 10,
        /// <summary>
        /// Aggregate server properties
        /// </summary>
        AggregateProperties = 11,
        /// <summary>
        /// Businessview reports for DirectSQL mode
        /// </summary>
        BusinessviewData = 12,
        /// <summary>
        /// Licensing report update
        /// </summary>
        LicenseReport = 14
    }
}
