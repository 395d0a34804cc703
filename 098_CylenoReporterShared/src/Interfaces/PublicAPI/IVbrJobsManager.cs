/*
 * Declares paged, asynchronous reads of Vbr jobs and policies in two parallel sets. The first set
 * returns the plain info types. The second repeats each first-set method with a 2 suffix, returns
 * the matching Info2 type, and adds object-to-tape and object storage backup jobs. Results come
 * back as IPage with object as the second type argument. Child-job and per-application methods
 * take the parent's Guid ahead of the query.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    public interface IVbrJobsManager
    {
        /// <summary>
        /// The query defaults to null here and on most methods. Where it has no default, callers
        /// must pass it explicitly, even if only as null.
        /// </summary>
        Task<IPage<SureBackupJobInfo, object>> GetVmSureBackupJobsAsync(SortAndFindQuery query = null);
        Task<IPage<AgentPolicyInfo, object>> GetAgentPoliciesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Requires both the agent policy Guid and an explicit query, because this query parameter
        /// has no default.
        /// </summary>
        Task<IPage<AgentPolicyChildJobInfo, object>> GetAgentPolicyChildJobsAsync(Guid agentPolicyUid, SortAndFindQuery query);

        Task<IPage<VmBackupJobInfo, object>> GetVmBackupJobsAsync(SortAndFindQuery query = null);
        Task<IPage<CloudDirectorBackupJobInfo, object>> GetCloudDirectorBackupJobsAsync(SortAndFindQuery query = null);
        Task<IPage<VmReplicationJobInfo, object>> GetVmReplicationJobsAsync(SortAndFindQuery query = null);
        Task<IPage<CloudDirectorReplicationJobInfo, object>> GetCloudDirectorReplicationJobsAsync(SortAndFindQuery query = null);
        Task<IPage<BackupToTapeJobInfo, object>> GetBackupToTapeJobsAsync(SortAndFindQuery query = null);
        Task<IPage<BackupCopyJobInfo, object>> GetBackupCopyJobsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Lists the child jobs of one backup copy job, keyed by that job's Guid; here the query
        /// stays optional.
        /// </summary>
        Task<IPage<BackupCopyChildJobInfo, object>> GetBackupCopyChildJobsAsync(Guid backupCopyJobUid, SortAndFindQuery query = null);
        Task<IPage<VmCopyJobInfo, object>> GetVmCopyJobsAsync(SortAndFindQuery query = null);
        Task<IPage<VmSnapshotOnlyJobInfo, object>> GetVmSnapshotOnlyJobsAsync(SortAndFindQuery query = null);
        Task<IPage<CdpPolicyInfo, object>> GetCdpPoliciesAsync(SortAndFindQuery query = null);
        Task<IPage<FileToTapeJobInfo, object>> GetFileToTapeJobsAsync(SortAndFindQuery query = null);
        Task<IPage<FileCopyJobInfo, object>> GetFileCopyJobsAsync(SortAndFindQuery query = null);
        Task<IPage<FileBackupJobInfo, object>> GetFileBackupJobsAsync(SortAndFindQuery query = null);
        Task<IPage<AgentBackupJobInfo, object>> GetAgentBackupJobsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Unlike its neighbours, this method gives the query no default value, so every call must
        /// supply it.
        /// </summary>
        Task<IPage<ApplicationBackupJobInfo, object>> GetApplicationBackupJobsAsync(SortAndFindQuery query);
        Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLogBackupJobsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Returns the same info type as the method above, but scoped by an application job Guid
        /// that comes first in the argument list.
        /// </summary>
        Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLobBackupJobAsync(
            Guid applicationJobUid, SortAndFindQuery query = null);
        Task<IPage<TransactionLogBackupJobInfo, object>> GetTransactionLogBackupJobsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// From here on, each method mirrors one from the first set, keeping its parameters and
        /// their defaults but returning the Info2 type. Adding or changing a method in one set
        /// therefore leaves the two sets out of step until the other is updated to match.
        /// </summary>
        Task<IPage<SureBackupJobInfo2, object>> GetVmSureBackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<AgentPolicyInfo2, object>> GetAgentPoliciesAsync2(SortAndFindQuery query = null);
        Task<IPage<AgentPolicyChildJobInfo2, object>> GetAgentPolicyChildJobsAsync2(Guid agentPolicyUid, SortAndFindQuery query);

        Task<IPage<VmBackupJobInfo2, object>> GetVmBackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<CloudDirectorBackupJobInfo2, object>> GetCloudDirectorBackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<VmReplicationJobInfo2, object>> GetVmReplicationJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<CloudDirectorReplicationJobInfo2, object>> GetCloudDirectorReplicationJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<BackupToTapeJobInfo2, object>> GetBackupToTapeJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<BackupCopyJobInfo2, object>> GetBackupCopyJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<BackupCopyChildJobInfo2, object>> GetBackupCopyChildJobsAsync2(Guid backupCopyJobUid, SortAndFindQuery query = null);
        Task<IPage<VmCopyJobInfo2, object>> GetVmCopyJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<VmSnapshotOnlyJobInfo2, object>> GetVmSnapshotOnlyJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<CdpPolicyInfo2, object>> GetCdpPoliciesAsync2(SortAndFindQuery query = null);
        Task<IPage<FileToTapeJobInfo2, object>> GetFileToTapeJobsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Object-to-tape jobs appear only in this second set and return ObjectToTapeJobInfo, with
        /// no 2 suffix on either the method or the type.
        /// </summary>
        Task<IPage<ObjectToTapeJobInfo, object>> GetObjectToTapeJobsAsync(SortAndFindQuery query = null);
        Task<IPage<FileCopyJobInfo2, object>> GetFileCopyJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<FileBackupJobInfo2, object>> GetFileBackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<AgentBackupJobInfo2, object>> GetAgentBackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<ApplicationBackupJobInfo2, object>> GetApplicationBackupJobsAsync2(SortAndFindQuery query);
        Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLogBackupJobsAsync2(SortAndFindQuery query = null);

        /// <summary>
        /// Has the same Guid-then-query shape as its first-set counterpart, but returns the Info2
        /// type.
        /// </summary>
        Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLobBackupJobAsync2(
            Guid applicationJobUid, SortAndFindQuery query = null);
        Task<IPage<TransactionLogBackupJobInfo2, object>> GetTransactionLogBackupJobsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Object storage backup jobs are read only through this method, which has no first-set
        /// counterpart.
        /// </summary>
        Task<IPage<ObjectStorageBackupJobInfo, object>> GetAllObjectStorageBackupJobsAsync(SortAndFindQuery query = null);
    }
}
