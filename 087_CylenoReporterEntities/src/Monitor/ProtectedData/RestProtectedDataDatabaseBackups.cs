/*
 * Describes one database backup result, mapped by snake_case column names. It holds the database
 * and its application, the job and its task counts, the last full and log protection times, and
 * the repository. No table attribute is set here, so the class itself does not say which table or
 * query fills it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    public class RestProtectedDataDatabaseBackups
    {
        [Column("backup_uid")]
        public Guid? BackupUid { get; set; }
        [Column("db_uid")]
        public Guid? DbUid { get; set; }
        [Column("db_name")]
        [StringLength(512)]
        public string DbName { get; set; }
        [Column("app_uid")]
        public Guid? AppUid { get; set; }
        [Column("app_name")]
        [StringLength(512)]
        public string AppName { get; set; }
        /// <summary>
        /// AppPlatform is a Guid, unlike the int or string platform fields in the other
        /// protected-data classes.
        /// </summary>
        [Column("app_platform")]
        public Guid? AppPlatform { get; set; }
        [Column("backup_server_id")]
        public long? BackupServerId { get; set; }
        /// <summary>
        /// JobUid and RepositoryId are non-nullable, while BackupServerId and most other fields are
        /// nullable, so a NULL job uid or repository id fails when the row is read.
        /// </summary>
        [Column("job_uid")]
        public Guid JobUid { get; set; }
        [Column("job_name")]
        [StringLength(256)]
        public string JobName { get; set; }
        /// <summary>
        /// The success, failed and warning counts are separate nullable figures. A total, such as 5
        /// + 1 + 2 = 8 tasks, is left to the caller, and a null count must be handled before
        /// adding.
        /// </summary>
        [Column("success_task_count")]
        public int? SuccessTaskCount { get; set; }
        [Column("failed_task_count")]
        public int? FailedTaskCount { get; set; }
        [Column("warning_task_count")]
        public int? WarningTaskCount { get; set; }
        [Column("last_protected_date", TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }
        /// <summary>
        /// The log protection date is separate from LastProtectedDate, so a database can have a
        /// recent log backup and an older full one.
        /// </summary>
        [Column("last_log_protected_date", TypeName = "datetime")]
        public DateTime? LastLogProtectedDate { get; set; }
        [Column("repository_id")]
        public long RepositoryId { get; set; }
        [Column("repository_uid")]
        public Guid? RepositoryUid { get; set; }
        [Column("repository_type")]
        public short? RepositoryType { get; set; }
        [Column("repository_name")]
        public string RepositoryName { get; set; }
    }
}
