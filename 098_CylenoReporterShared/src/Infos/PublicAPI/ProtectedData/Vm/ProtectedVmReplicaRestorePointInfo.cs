/*
 * Two data classes describe one replica restore point of a VM: its Uid, the VM, backup and job,
 * the hardware plan, and the creation time. The second class adds JobName, nests HardwarePlan2 in
 * place of HardwarePlan, and carries a CustomSwaggerSchema attribute named after the first class.
 */
using System;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public class ProtectedVmReplicaRestorePointInfo
    {
        public Guid ReplicaRestorePointUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public HardwarePlan HardwarePlan { get; set; }

        public DateTime? CreationDate { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedVmReplicaRestorePointInfo")]
    public class ProtectedVmReplicaRestorePointInfo2
    {
        public Guid ReplicaRestorePointUid { get; set; }

        public Guid? VmUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public HardwarePlan2 HardwarePlan { get; set; }

        public DateTime? CreationDate { get; set; }
    }
}
