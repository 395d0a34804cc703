/*
 * Defines the row shape for [rest].[sp_ProtectedData_VirtualMachines], paired with the
 * FullTableName parameter. Three string columns override SqlDataType to NVARCHAR(256), and the
 * rest use no override. The two trailing virtual properties are EF navigations to related entities
 * and carry no [SqlCreatable].
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_VirtualMachines]", ParameterName = "FullTableName")]
    public class DynamicProtectedVmEntity : IDynamicDataSet
    {
        [SqlCreatable]
        public long? VmId { get; set; }
        [SqlCreatable]
        public Guid VmUidInVbr { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string? VmIdInHypervisor { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        /// <summary>
        /// Declared nullable yet initialized with default!, so it starts as null.
        /// </summary>
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string? Name { get; set; } = default!;
        [SqlCreatable]
        public int? Platform { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
        public string? HostName { get; set; }
        [SqlCreatable]
        public long? UsedSourceSizeBytes { get; set; }
        [SqlCreatable]
        public long? ProvisionedSourceSizeBytes { get; set; }
        /// <summary>
        /// Mapped to SQL datetime rather than EF Core's datetime2 default.
        /// </summary>
        [SqlCreatable]
        [Column("LastProtectedDate", TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }
        [SqlCreatable]
        public Guid? JobUid { get; set; }
        public virtual ICollection<ProtectedVmIpAddress>? IpAddresses { get; set; }
        public virtual BpBackupServer? BpBackupServer { get; set; }
    }
}
