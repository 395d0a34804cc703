/*
 * Defines the instance rows for virtual machine policies. It shares
 * [rest].[sp_PublicCloud_Policies_VirtualMachines] with DynamicCloudVmPolicyEntity but uses the
 * InstancesTableName parameter instead of PoliciesTableName.
 */
using System;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_PublicCloud_Policies_VirtualMachines]", ParameterName = "InstancesTableName")]
    public class DynamicCloudInstanceEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid PolicyUid { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string InstanceId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string InstanceName { get; set; }

        /// <summary>
        /// This property has no [SqlCreatable], so no column is generated for it.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
