/*
 * Defines the row shape for virtual machine protection policies and links it to
 * [rest].[sp_PublicCloud_Policies_VirtualMachines] through PoliciesTableName. The same procedure
 * is paired with DynamicCloudInstanceEntity through InstancesTableName. Its columns match the
 * database policy shape plus InstanceType.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_PublicCloud_Policies_VirtualMachines]", ParameterName = "PoliciesTableName")]
    public class DynamicCloudVmPolicyEntity : Interfaces.IDynamicDataSet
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
        /// An explicit NVARCHAR(256) is emitted as "[InstanceType] NVARCHAR(256) NULL", because
        /// strings are treated as nullable.
        /// </summary>
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string InstanceType { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string BackupServerName { get; set; }
        [SqlCreatable]
        [Column("LastSnapshotDate", TypeName = "datetime")]
        public DateTime? LastSnapshotDate { get; set; }
        /// <summary>
        /// Status ints are declared NOT NULL here, whereas the date beside each one allows NULL.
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
        /// This property is not marked [SqlCreatable], so CreateTableSqlStatement ignores it.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
