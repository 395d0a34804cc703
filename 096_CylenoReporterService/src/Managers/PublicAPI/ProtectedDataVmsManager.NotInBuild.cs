using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataVmsManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataVmsManager : IProtectedDataVmsManager
    {
        public Task<IPage<ProtectedVmInfo, object>> GetVirtualMachinesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupInfo, object>> GetAllVirtualMachineBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupInfo, object>> GetVirtualMachineBackupsAsync(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupRestorePointInfo, object>> GetVirtualMachineBackupRestorePointsAsync(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmReplicaRestorePointInfo, object>> GetVirtualMachineReplicaRestorePointsAsync(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachinesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachineAsync2(Guid vmUidInVbr, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupInfo2, object>> GetAllVirtualMachineBackupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupInfo2, object>> GetVirtualMachineBackupsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmBackupRestorePointInfo2, object>> GetVirtualMachineBackupRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedVmReplicaRestorePointInfo2, object>> GetVirtualMachineReplicaRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
