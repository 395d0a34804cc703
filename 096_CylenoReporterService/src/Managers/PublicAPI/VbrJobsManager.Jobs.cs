using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using MelneRio.Proto;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The members of IVbrJobsManager that no built piece holds. A first version whose second version a piece holds is
/// that list without the details (same paging and filters); the others read the backup server's jobs as the pieces
/// do: jobs not deleted on licensed servers, the status from the newest session (GetJobStatusesAsync), the last run
/// and durations from the sessions.
/// </summary>
public partial class VbrJobsManager
{
    /// <summary>
    /// Each first version pages its second version with the same query and copies the shared
    /// properties. Sorting and filtering therefore always agree between versions.
    /// </summary>
    public Task<IPage<AgentBackupJobInfo, object>> GetAgentBackupJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<AgentBackupJobInfo2, AgentBackupJobInfo>(GetAgentBackupJobsAsync2, query);

    public Task<IPage<BackupCopyJobInfo, object>> GetBackupCopyJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<BackupCopyJobInfo2, BackupCopyJobInfo>(GetBackupCopyJobsAsync2, query);

    public Task<IPage<TransactionLogBackupJobInfo, object>> GetTransactionLogBackupJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<TransactionLogBackupJobInfo2, TransactionLogBackupJobInfo>(GetTransactionLogBackupJobsAsync2, query);

    public Task<IPage<ApplicationBackupJobInfo, object>> GetApplicationBackupJobsAsync(SortAndFindQuery query) =>
        FirstVersion<ApplicationBackupJobInfo2, ApplicationBackupJobInfo>(GetApplicationBackupJobsAsync2, query);

    public Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLogBackupJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<ApplicationTransactionLogBackupJobInfo2, ApplicationTransactionLogBackupJobInfo>(GetApplicationTransactionLogBackupJobsAsync2, query);

    public Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLobBackupJobAsync(Guid applicationJobUid, SortAndFindQuery query = null) =>
        FirstVersion<ApplicationTransactionLogBackupJobInfo2, ApplicationTransactionLogBackupJobInfo>(q => GetApplicationTransactionLobBackupJobAsync2(applicationJobUid, q), query);

    public Task<IPage<VmBackupJobInfo, object>> GetVmBackupJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<VmBackupJobInfo2, VmBackupJobInfo>(GetVmBackupJobsAsync2, query);

    /// <summary>The log backup jobs that follow one application backup job.</summary>
    public async Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLobBackupJobAsync2(Guid applicationJobUid, SortAndFindQuery query = null)
    {
        // Every log backup job is loaded with an empty query, then filtered by parent in memory
        // before the caller's query is applied. An unknown application job UID gives an empty
        // page, not an exception.
        var all = await GetApplicationTransactionLogBackupJobsAsync2(new SortAndFindQuery());
        return await all.Items.Cast<ApplicationTransactionLogBackupJobInfo2>()
            .Where(job => job.ParentApplicationJobUid == applicationJobUid)
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The second version of the agent policies: the first with each policy's details.</summary>
    public async Task<IPage<AgentPolicyInfo2, object>> GetAgentPoliciesAsync2(SortAndFindQuery query = null)
    {
        // All first-version policies are loaded with an empty query, so details are looked up for
        // every policy before the caller's query pages them.
        var policies = (await GetAgentPoliciesAsync(new SortAndFindQuery())).Items.Cast<AgentPolicyInfo>().ToList();
        await using var context = new ReporterDbContext();
        var details = await GetJobDetailsAsync(context, policies.Where(p => p.AgentPolicyUid != null).Select(p => p.AgentPolicyUid.Value).ToArray());
        return await policies.Select(policy =>
            {
                var second = Copy<AgentPolicyInfo, AgentPolicyInfo2>(policy);
                // A policy without a UID, or with no details found, gets an empty list rather than
                // null.
                second.Details = policy.AgentPolicyUid is Guid uid && details.TryGetValue(uid, out var found) ? found.ToList() : [];
                return second;
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<AgentPolicyChildJobInfo, object>> GetAgentPolicyChildJobsAsync(Guid agentPolicyUid, SortAndFindQuery query) =>
        FirstVersion<AgentPolicyChildJobInfo2, AgentPolicyChildJobInfo>(q => GetAgentPolicyChildJobsAsync2(agentPolicyUid, q), query);

    /// <summary>
    /// The jobs that an agent policy runs, one a protected computer: the policy's child jobs, the computer being the
    /// agent that the child job's newest session processed.
    /// </summary>
    public async Task<IPage<AgentPolicyChildJobInfo2, object>> GetAgentPolicyChildJobsAsync2(Guid agentPolicyUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        await CheckAgentPolicyExistOrThrow(context, agentPolicyUid);
        // The policy is checked before reading, so an unknown policy throws instead of giving an
        // empty page.
        var children = await context.BpChildJob.AsNoTracking()
            .Where(child => child.ParentJobId == agentPolicyUid && child.DeleteTime == null)
            .Select(child => new
            {
                child.Uid,
                child.BpServerId,
                child.Job.Name,
                Sessions = child.Job.BpJobSessions.Where(s => s.DeleteTime == null).Select(s => new { s.StartTime, s.Duration, s.TransferredSize }).ToList(),
                AgentUid = child.Job.BpJobSessions.OrderByDescending(s => s.StartTime)
                    .SelectMany(s => s.BpSessionTasks.Select(t => t.VmUid)).FirstOrDefault(),
            })
            .ToListAsync();
        // Agents are fetched in one query for all children, not one query per child.
        var agentUids = children.Where(c => c.AgentUid != null).Select(c => c.AgentUid).ToArray();
        var agents = await context.BpAgents.AsNoTracking().Where(agent => agentUids.Contains(agent.Uid))
            .Select(agent => new { agent.Uid, agent.DisplayName, agent.IpAddresses }).ToListAsync();
        var statuses = await GetJobStatusesAsync(context, children.Select(c => c.Uid));
        var details = await GetJobDetailsAsync(context, children.Select(c => c.Uid));
        return await children.Select(child =>
            {
                // Without a matching agent, ComputerName is null and IpAddresses is empty.
                var agent = agents.FirstOrDefault(a => a.Uid == child.AgentUid);
                var last = child.Sessions.OrderByDescending(s => s.StartTime).FirstOrDefault();
                var status = statuses.GetValueOrDefault(child.Uid, BackupJobStatus.None);
                return new AgentPolicyChildJobInfo2
                {
                    ChildJobUid = child.Uid,
                    Name = child.Name,
                    AgentPolicyUid = agentPolicyUid,
                    ComputerName = agent?.DisplayName,
                    ProtectedAgentUid = child.AgentUid,
                    IpAddresses = agent?.IpAddresses?.Split(';', StringSplitOptions.RemoveEmptyEntries) ?? [],
                    BackupServerId = child.BpServerId,
                    Status = status,
                    Details = details.GetValueOrDefault(child.Uid)?.ToList() ?? [],
                    LastRun = last?.StartTime,
                    LastRunDurationSec = status == BackupJobStatus.Running ? null : last?.Duration,
                    AvgDurationSec = (int?)child.Sessions.Average(s => s.Duration),
                    LastTransferredDataBytes = last?.TransferredSize,
                };
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<VmSnapshotOnlyJobInfo, object>> GetVmSnapshotOnlyJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<VmSnapshotOnlyJobInfo2, VmSnapshotOnlyJobInfo>(GetVmSnapshotOnlyJobsAsync2, query);

    /// <summary>The jobs that only take storage snapshots of VMs.</summary>
    public async Task<IPage<VmSnapshotOnlyJobInfo2, object>> GetVmSnapshotOnlyJobsAsync2(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // Only snapshot-only jobs that are not deleted, on servers in the VMs-only set, are
        // listed.
        var jobs = await context.BpJob.AsNoTracking()
            .Where(job => job.DeleteTime == null && job.Type == (int)BpJobType.PlatformSnapshotJob)
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Select(job => new
            {
                job.Uid,
                job.BpServerId,
                job.Name,
                job.Description,
                Sessions = job.BpJobSessions.Where(s => s.DeleteTime == null).Select(s => new { s.StartTime, s.Duration }).ToList(),
            })
            .ToListAsync();
        var statuses = await GetJobStatusesAsync(context, jobs.Select(j => j.Uid));
        var details = await GetJobDetailsAsync(context, jobs.Select(j => j.Uid));
        return await jobs.Select(job =>
            {
                var last = job.Sessions.OrderByDescending(s => s.StartTime).FirstOrDefault();
                var status = statuses.GetValueOrDefault(job.Uid, BackupJobStatus.None);
                return new VmSnapshotOnlyJobInfo2
                {
                    VmSnapshotOnlyJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = status,
                    Details = details.GetValueOrDefault(job.Uid)?.ToList() ?? [],
                    Name = job.Name,
                    Description = job.Description,
                    LastRun = last?.StartTime,
                    LastRunDurationSec = status == BackupJobStatus.Running ? null : last?.Duration,
                    AvgDurationSec = (int?)job.Sessions.Average(s => s.Duration),
                };
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<SureBackupJobInfo, object>> GetVmSureBackupJobsAsync(SortAndFindQuery query = null) =>
        FirstVersion<SureBackupJobInfo2, SureBackupJobInfo>(GetVmSureBackupJobsAsync2, query);

    /// <summary>The SureBackup jobs, their status from the newest session (running while it is not finished).</summary>
    public async Task<IPage<SureBackupJobInfo2, object>> GetVmSureBackupJobsAsync2(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        var jobs = await context.BpSbJob.AsNoTracking()
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Select(job => new
            {
                job.Uid,
                job.BpServerId,
                job.Name,
                job.CreatedBy,
                Sessions = job.BpSbJobSessions.Select(s => new { s.StartTime, s.Duration, s.State, s.Result, s.BpJobSessionFailsInfo.Failures, s.BpJobSessionFailsInfo.Warnings }).ToList(),
            })
            .ToListAsync();
        return await jobs.Select(job =>
            {
                var last = job.Sessions.OrderByDescending(s => s.StartTime).FirstOrDefault();
                // A job with no session is None. Otherwise the status comes from the newest
                // session's state and result.
                var status = last == null ? BackupJobStatus.None : SessionStatus(last.State, last.Result);
                return new SureBackupJobInfo2
                {
                    SureBackupJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Name = job.Name,
                    Status = status,
                    Details = last == null ? [] : ParseDetails(last.Failures).Concat(ParseDetails(last.Warnings)).Where(d => d.Length > 0).ToList(),
                    CreatedBy = job.CreatedBy,
                    LastRun = last?.StartTime,
                    LastRunDurationSec = status == BackupJobStatus.Running ? null : last?.Duration,
                    AvgDurationSec = (int?)job.Sessions.Average(s => s.Duration),
                };
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Both versions build the same list, and the first copies only the properties it shares with
    /// the second.
    /// </summary>
    public async Task<IPage<CdpPolicyInfo, object>> GetCdpPoliciesAsync(SortAndFindQuery query = null) =>
        await (await CdpPolicies()).Select(Copy<CdpPolicyInfo2, CdpPolicyInfo>).AsQueryable().ToPageWithSelectAsync(query);

    public async Task<IPage<CdpPolicyInfo2, object>> GetCdpPoliciesAsync2(SortAndFindQuery query = null) =>
        await (await CdpPolicies()).AsQueryable().ToPageWithSelectAsync(query);

    /// <summary>The CDP policies: running unless their job is disabled; periods are stored as a value and a unit.</summary>
    private static async Task<List<CdpPolicyInfo2>> CdpPolicies()
    {
        await using var context = new ReporterDbContext();
        var policies = await context.BpCdpJob.AsNoTracking()
            .Where(cdp => cdp.BpJob.DeleteTime == null && VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(cdp.BpBackupServer.LicenseBehaviour))
            .Select(cdp => new { Cdp = cdp, cdp.BpJob.Name, cdp.BpJob.Description, cdp.BpJob.DisabledTime })
            .ToListAsync();
        // Status depends only on the job's disabled time. A job with no disabled time is always
        // Running.
        return policies.Select(p => new CdpPolicyInfo2
        {
            CdpPolicyUid = p.Cdp.Uid,
            BackupServerId = p.Cdp.BpServerId,
            Status = p.DisabledTime == null ? CdpPolicyStatus.Running : CdpPolicyStatus.Disabled,
            Name = p.Name,
            Description = p.Description,
            RpoSec = Seconds(p.Cdp.RpoValue, p.Cdp.RpoUnit),
            ShortTermRetentionSec = Seconds(p.Cdp.ShortTermRetentionValue, p.Cdp.ShortTermRetentionUnit),
            LongTermRetentionSec = Seconds(p.Cdp.LongTermRetentionValue, p.Cdp.LongTermRetentionUnit),
            KeepRestorePointsInDays = p.Cdp.KeepRestorePointsInDays ?? 0,
            ClusterReference = p.Cdp.ClusterReference,
            HostReference = p.Cdp.HostReference,
            ReplicaNameSuffix = p.Cdp.ReplicaNameSuffix,
            SourceProxyAutoDetect = p.Cdp.SourceProxyAutoDetect == true,
            TargetProxyAutoDetect = p.Cdp.TargetProxyAutoDetect == true,
            IsApplicationAwareEnabled = p.Cdp.IsApplicationAwareEnabled == true,
        }).ToList();
    }

    /// <summary>A period of a value in a unit: 0 seconds, 1 minutes, 2 hours, 3 days.</summary>
    private static int Seconds(int? value, int? unit) => (value ?? 0) * unit switch
    {
        1 => 60,
        2 => 3600,
        3 => 86400,
        _ => 1
    };

    /// <summary>
    /// A first version of a list from its second version: the same items without the second version's additions,
    /// filtered, sorted and paged by the same query (the selection of properties applies to the first version).
    /// </summary>
    private static async Task<IPage<TFirst, object>> FirstVersion<TSecond, TFirst>(Func<SortAndFindQuery, Task<IPage<TSecond, object>>> second, SortAndFindQuery query)
        where TFirst : class, new()
    {
        // Clearing the selection makes the second version return whole items, so Copy has every
        // shared property to read.
        var selected = query?.SelectedProperties;
        if (query != null)
            query.SelectedProperties = null;
        IPage<TSecond, object> page;
        try
        {
            page = await second(query);
        }
        finally
        {
            // The caller's query object is changed above, so its selection is put back even when
            // the second version throws.
            if (query != null)
                query.SelectedProperties = selected;
        }
        // The second version's TotalCount is kept, and the restored selection is applied to the
        // first-version items.
        return await new Page<TFirst>(page.Items.Cast<TSecond>().Select(Copy<TSecond, TFirst>).ToList(), page.TotalCount)
            .ToPageWithSelectAsync(query, CancellationToken.None);
    }

    /// <summary>Copies the properties that two versions of an item share by name.</summary>
    private static TTo Copy<TFrom, TTo>(TFrom from) where TTo : new()
    {
        var to = new TTo();
        // Only public writable instance properties of the target are set. The others keep their
        // defaults.
        foreach (var property in typeof(TTo).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
        {
            var source = typeof(TFrom).GetProperty(property.Name);
            // A property missing from the source, or of a type the target cannot take, is skipped
            // rather than converted.
            if (source != null && property.PropertyType.IsAssignableFrom(source.PropertyType))
                property.SetValue(to, source.GetValue(from));
        }
        return to;
    }
}
