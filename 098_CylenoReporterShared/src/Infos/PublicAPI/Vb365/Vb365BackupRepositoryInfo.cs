namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about backup repository in Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365BackupRepositoryInfo
    {
        /// <summary>
        /// Unique identifier of the backup repository in Cyleno Reporter.
        /// </summary>
        public long BackupRepositoryId { get; set; }
        /// <summary>
        /// Unique identifier of the repository in Cyleno Backup for Microsoft 365.
        /// </summary>
        public Guid? BackupRepositoryUidInVb365 { get; set; }
        /// <summary>
        /// Name of the backup repository.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long? Vb365ServerId { get; set; }
        /// <summary>
        /// Indicates if the repository is out of sync.
        /// </summary>
        public bool? IsOutOfSync { get; set; }
        /// <summary>
        /// Capacity of the repository.
        /// </summary>
        public long? CapacityBytes { get; set; }
        /// <summary>
        /// Size of free space on the repository.
        /// </summary>
        public long? FreeSpaceBytes { get; set; }
        /// <summary>
        /// Description of the backup repository.
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Path to the repository.
        /// </summary>
        public string? Path { get; set; }
        /// <summary>
        /// Type of backup retention applied in the repository.
        /// </summary>
        public Vb365BackupRepositoryRetentionType RetentionType { get; set; }
        /// <summary>
        /// Type of period backups are kept in the repository.
        /// </summary>
        public Vb365BackupRepositoryRetentionPeriodType RetentionPeriodType { get; set; }
        /// <summary>
        /// Number of days backups are kept in the storage.
        /// </summary>
        public int? RetentionDailyPeriod { get; set; }
        /// <summary>
        /// Number of months backups are kept in the storage.
        /// </summary>
        public int? RetentionMonthlyPeriod { get; set; }
        /// <summary>
        /// Number of years backups are kept in the storage.
        /// </summary>		
        public Vb365BackupRepositoryRetentionYearlyPeriodType RetentionYearlyPeriod { get; set; }
        /// <summary>
        /// Type of retention frequency.
        /// </summary>
        public Vb365BackupRepositoryRetentionFrequencyType RetentionFrequencyType { get; set; }
        /// <summary>
        /// Type of retention daily frequency.
        /// </summary>
        public Vb365BackupRepositoryRetentionDailyType RetentionDailyType { get; set; }
        /// <summary>
        /// Day number of the month the monthly backup process is run on.
        /// </summary>
        public Vb365MonthlyDayNumber RetentionMonthlyDayNumber { get; set; }
        /// <summary>
        /// Day number of the week the monthly backup process is run on.
        /// </summary>
        public Vb365DayOfWeek RetentionMonthlyDayOfWeek { get; set; }
        /// <summary>
        /// Unique identifier of the proxy associated with the repository in Cyleno Reporter.
        /// </summary>
        public long? ProxyId { get; set; }
        /// <summary>
        /// Unique identifier of the object storage associated with the repository in Cyleno Reporter.
        /// </summary>
        public long? ObjectStorageId { get; set; }
        /// <summary>
        /// Type of the object storage.
        /// </summary>
        public Vb365BackupRepositoryObjectStorageType ObjectStorageType { get; set; }
        /// <summary>
        /// Path on the repository to the folder with cached incremental object storage data.
        /// </summary>
        public string? ObjectStorageCachePath { get; set; }
        /// <summary>
        /// Indicates if the repository is configured for long term retention.
        /// </summary>
        public bool? IsLongTerm { get; set; }
        /// <summary>
        /// Day number of the week the monthly backup process is run on.
        /// </summary>
        public int? RetentionDailyTime { get; set; }
        /// <summary>
        /// Day number of the month the monthly backup process is run on.
        /// </summary>
        public int? RetentionMonthlyTime { get; set; }
    }
}
