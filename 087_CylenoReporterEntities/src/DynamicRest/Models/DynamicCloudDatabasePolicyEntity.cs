/*
 * Defines the row shape for database protection policies and links it to
 * [rest].[sp_PublicCloud_Policies_Databases] through the PoliciesTableName parameter.
 * SqlStatementGenerator turns only the [SqlCreatable] properties into columns: the date columns
 * are nullable and the status ints are NOT NULL. Names get NVARCHAR(256) instead of NVARCHAR(max).
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_PublicCloud_Policies_Databases]", ParameterName = "PoliciesTableName")]
    public class DynamicCloudDatabasePolicyEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid PolicyUid { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string PolicyName { get; set; }
        [SqlCreatable]
        public int? State { get; set; }
        [SqlCreatable]
        public int InstancesCount { get; set; }
        [SqlCreatable]
        public Guid PlatformUid { get; set; }
        /// <summary>
        /// A short maps to SMALLINT; because it is not nullable, the column is declared NOT NULL.
        /// </summary>
        [SqlCreatable]
        public short SourceCollectionType { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string BackupServerName { get; set; }
        [SqlCreatable]
        [Column("LastSnapshotDate", TypeName = "datetime")]
        public DateTime? LastSnapshotDate { get; set; }
        /// <summary>
        /// This is a plain int, so the column is INT NOT NULL even though the matching
        /// LastSnapshotDate may be NULL.
        /// </summary>
        [SqlCreatable]
        public int LastSnapshotStatus { get; set; }
        [SqlCreatable]
        [Column("LastBackupDate", TypeName = "datetime")]
        public DateTime? LastBackupDate { get; set; }
        [SqlCreatable]
        public int LastBackupStatus { get; set; }
        [SqlCreatable]
        [Column("LastReplicationDate", TypeName = "datetime")]
        public DateTime? LastReplicationDate { get; set; }
        [SqlCreatable]
        public int LastReplicationStatus { get; set; }
        [SqlCreatable]
        [Column("LastArchiveDate", TypeName = "datetime")]
        public DateTime? LastArchiveDate { get; set; }
        [SqlCreatable]
        public int LastArchiveStatus { get; set; }

        /// <summary>
        /// This property has no [SqlCreatable], so the generator skips it and no column is produced
        /// for it.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
