/*
 * Defines the row shape for network protection policies and links it to
 * [rest].[sp_PublicCloud_Policies_Networks]. Unlike the other policy shapes, it uses the
 * FullTableName parameter, and it has no InstancesCount or source collection column.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_PublicCloud_Policies_Networks]", ParameterName = "FullTableName")]
    public class DynamicCloudNetworkPolicyEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid PolicyUid { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string PolicyName { get; set; }
        [SqlCreatable]
        public int? State { get; set; }
        [SqlCreatable]
        public Guid PlatformUid { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string BackupServerName { get; set; }
        [SqlCreatable]
        [Column("LastBackupDate", TypeName = "datetime")]
        public DateTime? LastBackupDate { get; set; }
        /// <summary>
        /// A non-nullable int becomes "[LastBackupStatus] INT NOT NULL", while LastBackupDate stays
        /// NULL-able.
        /// </summary>
        [SqlCreatable]
        public int LastBackupStatus { get; set; }

        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
