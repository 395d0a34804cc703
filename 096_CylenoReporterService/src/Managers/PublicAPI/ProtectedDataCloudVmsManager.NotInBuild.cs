using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IProtectedDataCloudVmsManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ProtectedDataCloudVmsManager : IProtectedDataCloudVmsManager
    {
        public Task<IPage<ProtectedCloudVmInfo, object>> GetCloudVirtualMachinesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmBackupInfo, object>> GetAllCloudVirtualMachineBackupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmBackupInfo, object>> GetCloudVirtualMachineBackupsAsync(Guid cloudVirtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmRestorePointInfo, object>> GetCloudVirtualMachineBackupRestorePointsAsync(Guid cloudVirtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmInfo2, object>> GetAllCloudVirtualMachinesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmInfo2, object>> GetCloudVirtualMachineAsync2(Guid cloudVmUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetAllCloudVirtualMachineBackupsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetCloudVirtualMachineBackupsAsync2(Guid cloudVirtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProtectedCloudVmRestorePointInfo2, object>> GetCloudVirtualMachineBackupRestorePointsAsync2(Guid cloudVirtualMachineUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
