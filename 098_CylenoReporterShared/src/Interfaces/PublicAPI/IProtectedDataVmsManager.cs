using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    /// <summary>
    /// Contract for protected virtual machines, their backups, backup restore points and replica
    /// restore points. The deprecated region returns the original info types, and the 2-suffixed
    /// members return the *Info2 types. Per-machine members are keyed by the machine Uid, not by a
    /// numeric id.
    /// </summary>
    public interface IProtectedDataVmsManager
    {
        #region deprecated


        /// <summary>
        /// Gets protected virtual machines collection with paginated information.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of protected virtual machines with paginated information.</returns>
        Task<IPage<ProtectedVmInfo, object>> GetVirtualMachinesAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets backups of all protected virtual machines. Here will be included backups for all proteted virtual machines.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of backups of all protected virtual machines with paginated information.</returns>
        Task<IPage<ProtectedVmBackupInfo, object>> GetAllVirtualMachineBackupsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets backups of protected virtual machine with specified Uid in VBR. Here will be included backups only for proteted virtual machine.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of backups of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmBackupInfo, object>> GetVirtualMachineBackupsAsync(Guid virtualMachineUid, SortAndFindQuery query = null);
        
        /// <summary>
        /// Gets restore points of backup of protected virtual machine with specified Uid in VBR with paginated information.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of restore points of backup of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmBackupRestorePointInfo, object>> GetVirtualMachineBackupRestorePointsAsync(Guid virtualMachineUid, SortAndFindQuery query = null);

        /// <summary>
        /// Gets replica restore points of protected virtual machine with specified Uid in VBR with paginated information.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of restore points of backup of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmReplicaRestorePointInfo, object>> GetVirtualMachineReplicaRestorePointsAsync(Guid virtualMachineUid, SortAndFindQuery query = null);
        #endregion

        /// <summary>
        /// Gets protected virtual machines collection with paginated information.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of protected virtual machines with paginated information.</returns>
        Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachinesAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Takes one machine Uid yet still returns a page of ProtectedVmInfo2, so callers read the
        /// machine from the page items rather than getting a single object. It is the only
        /// per-machine member in this interface without a deprecated counterpart.
        /// </summary>
        Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachineAsync2(Guid vmUidInVbr, SortAndFindQuery query = null);


        /// <summary>
        /// Gets backups of all protected virtual machines. Here will be included backups for all proteted virtual machines.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of backups of all protected virtual machines with paginated information.</returns>
        Task<IPage<ProtectedVmBackupInfo2, object>> GetAllVirtualMachineBackupsAsync2(SortAndFindQuery query = null);

        /// <summary>
        /// Gets backups of protected virtual machine with specified Uid in VBR. Here will be included backups only for proteted virtual machine.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of backups of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmBackupInfo2, object>> GetVirtualMachineBackupsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null);

        /// <summary>
        /// Gets restore points of backup of protected virtual machine with specified Uid in VBR with paginated information.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of restore points of backup of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmBackupRestorePointInfo2, object>>
            GetVirtualMachineBackupRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null);

        /// <summary>
        /// Gets replica restore points of protected virtual machine with specified Uid in VBR with paginated information.
        /// </summary>
        /// <param name="virtualMachineUid">Virtual machine Uid in VBR</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of restore points of backup of protected virtual machine with specified uid in VBR with paginated information.</returns>
        Task<IPage<ProtectedVmReplicaRestorePointInfo2, object>> GetVirtualMachineReplicaRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null);
    }
}
