using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IVbrJobsManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class VbrJobsManager : IVbrJobsManager
    {
        public Task<IPage<SureBackupJobInfo, object>> GetVmSureBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentPolicyInfo, object>> GetAgentPoliciesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentPolicyChildJobInfo, object>> GetAgentPolicyChildJobsAsync(Guid agentPolicyUid, SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmBackupJobInfo, object>> GetVmBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorBackupJobInfo, object>> GetCloudDirectorBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmReplicationJobInfo, object>> GetVmReplicationJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorReplicationJobInfo, object>> GetCloudDirectorReplicationJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupToTapeJobInfo, object>> GetBackupToTapeJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupCopyJobInfo, object>> GetBackupCopyJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupCopyChildJobInfo, object>> GetBackupCopyChildJobsAsync(Guid backupCopyJobUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmCopyJobInfo, object>> GetVmCopyJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmSnapshotOnlyJobInfo, object>> GetVmSnapshotOnlyJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CdpPolicyInfo, object>> GetCdpPoliciesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileToTapeJobInfo, object>> GetFileToTapeJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileCopyJobInfo, object>> GetFileCopyJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileBackupJobInfo, object>> GetFileBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentBackupJobInfo, object>> GetAgentBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationBackupJobInfo, object>> GetApplicationBackupJobsAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLogBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLobBackupJobAsync( Guid applicationJobUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TransactionLogBackupJobInfo, object>> GetTransactionLogBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<SureBackupJobInfo2, object>> GetVmSureBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentPolicyInfo2, object>> GetAgentPoliciesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentPolicyChildJobInfo2, object>> GetAgentPolicyChildJobsAsync2(Guid agentPolicyUid, SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmBackupJobInfo2, object>> GetVmBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorBackupJobInfo2, object>> GetCloudDirectorBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmReplicationJobInfo2, object>> GetVmReplicationJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorReplicationJobInfo2, object>> GetCloudDirectorReplicationJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupToTapeJobInfo2, object>> GetBackupToTapeJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupCopyJobInfo2, object>> GetBackupCopyJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BackupCopyChildJobInfo2, object>> GetBackupCopyChildJobsAsync2(Guid backupCopyJobUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmCopyJobInfo2, object>> GetVmCopyJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmSnapshotOnlyJobInfo2, object>> GetVmSnapshotOnlyJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CdpPolicyInfo2, object>> GetCdpPoliciesAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileToTapeJobInfo2, object>> GetFileToTapeJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ObjectToTapeJobInfo, object>> GetObjectToTapeJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileCopyJobInfo2, object>> GetFileCopyJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FileBackupJobInfo2, object>> GetFileBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentBackupJobInfo2, object>> GetAgentBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationBackupJobInfo2, object>> GetApplicationBackupJobsAsync2(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLogBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLobBackupJobAsync2( Guid applicationJobUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TransactionLogBackupJobInfo2, object>> GetTransactionLogBackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ObjectStorageBackupJobInfo, object>> GetAllObjectStorageBackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
