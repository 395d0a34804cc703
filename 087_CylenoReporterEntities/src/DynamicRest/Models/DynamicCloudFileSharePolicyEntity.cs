/*
 * Defines the row shape for file share protection policies and links it to
 * [rest].[sp_PublicCloud_Policies_Files] through PoliciesTableName. Only snapshot and replication
 * date and status pairs are included. SqlStatementGenerator builds columns from the [SqlCreatable]
 * properties alone.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_PublicCloud_Policies_Files]", ParameterName = "PoliciesTableName")]
    public class DynamicCloudFileSharePolicyEntity : Interfaces.IDynamicDataSet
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
        /// The short maps to "[SourceCollectionType] SMALLINT NOT NULL".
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
        [SqlCreatable]
        public int LastSnapshotStatus { get; set; }
        [SqlCreatable]
        [Column("LastReplicationDate", TypeName = "datetime")]
        public DateTime? LastReplicationDate { get; set; }
        [SqlCreatable]
        public int LastReplicationStatus { get; set; }

        /// <summary>
        /// This property lacks [SqlCreatable], so it is left out of the generated table.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
