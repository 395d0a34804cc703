using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using MelneRio.Proto;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// What the job pieces share and no piece declares: the backup server's job kinds (BpJob.type, numbered as the
/// monitor's BpJobType), a job's status from its newest session (BpJobSessionState and BpJobSessionResult), its
/// details (the newest session's failures and warnings), the existence checks and the platform mappings.
/// </summary>
public partial class VbrJobsManager
{
    private const int AgentPolicyJobType = (int)BpJobType.EpAgentPolicy;
    private const int CopyFileJobType = (int)BpJobType.BpCopyFile;
    private const int CopyVmJobType = (int)BpJobType.CopyVm;
    private const int ObjectStorageJobType = (int)BpJobType.ObjectStorageBackup;
    private const int ApplicationLogBackupJobType = (int)BpJobType.ApplicationLogBackup;
    private const int PolicyTempJobType = (int)BpJobType.VmbApiPolicyTempJob;
    private const int PlatformSnapshotCopyJobType = (int)BpJobType.PlatformSnapshotCopyJob;

    private static readonly int?[] ApplicationBackupJobTypeSet =
        [(int)BpJobType.ApplicationBackupPolicy, (int)BpJobType.MssqlPluginBackup, (int)BpJobType.IbmDb2PluginBackup];

    /// <summary>The hypervisor platforms of VM jobs (BpJob.platform).</summary>
    private static readonly int?[] VmJobPlatformSet = [(int)BpPlatformType.EvteTo, (int)BpPlatformType.HyperV, (int)BpPlatformType.Vcd];

    /// <summary>The platforms of VM jobs of custom (plug-in) platforms, by platform id.</summary>
    private static readonly Guid?[] VmPlatformSet = [Shared.PlatformId.Nutanix, Shared.PlatformId.Proxmox, Shared.PlatformId.OVirt];

    private static readonly int?[] RunningSessionStates =
    [
        (int)BpJobSessionState.Starting, (int)BpJobSessionState.Stopping, (int)BpJobSessionState.Working, (int)BpJobSessionState.WaitingTape,
        (int)BpJobSessionState.Postprocessing, (int)BpJobSessionState.WaitingRepository
    ];

    /// <summary>Each job's status from its newest session; a job without sessions has none.</summary>
    private static async Task<Dictionary<Guid, BackupJobStatus>> GetJobStatusesAsync(ReporterDbContext context, IEnumerable<Guid> jobUids)
    {
        var uids = jobUids.ToArray();
        var sessions = await context.BpJobSession.AsNoTracking()
            .Where(session => uids.Contains(session.JobId) && session.DeleteTime == null)
            .GroupBy(session => session.JobId)
            .Select(group => group.OrderByDescending(session => session.StartTime).Select(session => new { session.JobId, session.State, session.Result }).First())
            .ToListAsync();
        return sessions.ToDictionary(session => session.JobId, session => SessionStatus(session.State, (short?)session.Result));
    }

    /// <summary>A session's job status: running while it is not finished, else by its result.</summary>
    private static BackupJobStatus SessionStatus(int? state, short? result) => RunningSessionStates.Contains(state)
        ? BackupJobStatus.Running
        : (BpJobSessionResult?)result switch
        {
            BpJobSessionResult.Success => BackupJobStatus.Success,
            BpJobSessionResult.Warning => BackupJobStatus.Warning,
            BpJobSessionResult.Failed or BpJobSessionResult.WarningAndFailed => BackupJobStatus.Failed,
            BpJobSessionResult.None => BackupJobStatus.None,
            _ => BackupJobStatus.Unknown
        };

    /// <summary>
    /// The failures and warnings of each job's newest session: the session's own and those of its tasks, one entry
    /// a line, each once. A job without sessions has no entry.
    /// </summary>
    private static async Task<Dictionary<Guid, IEnumerable<string>>> GetJobDetailsAsync(ReporterDbContext context, IEnumerable<Guid> jobUids)
    {
        var uids = jobUids.ToArray();
        var newest = await context.BpJobSession.AsNoTracking()
            .Where(session => uids.Contains(session.JobId) && session.DeleteTime == null)
            .GroupBy(session => session.JobId)
            .Select(group => group.OrderByDescending(session => session.StartTime)
                .Select(session => new { session.JobId, session.Uid, session.BpJobSessionFailsInfo.Failures, session.BpJobSessionFailsInfo.Warnings }).First())
            .ToListAsync();
        var sessionUids = newest.Select(session => session.Uid).ToArray();
        var tasks = await context.BpSessionTask.AsNoTracking()
            .Where(task => sessionUids.Contains(task.JobSessionUid) && task.DeleteTime == null)
            .Select(task => new { task.JobSessionUid, task.BpSessionTaskFailsInfo.Failures, task.BpSessionTaskFailsInfo.Warnings })
            .ToListAsync();
        return newest.ToDictionary(session => session.JobId, session => (IEnumerable<string>)
            new[] { session.Failures, session.Warnings }
                .Concat(tasks.Where(task => task.JobSessionUid == session.Uid).SelectMany(task => new[] { task.Failures, task.Warnings }))
                .SelectMany(ParseDetails)
                .Where(detail => detail.Length > 0)
                .Distinct()
                .ToList());
    }

    /// <summary>Null gives no entries; entries are separated by CRLF.</summary>
    private static string[] ParseDetails(string details) => details is null ? [] : details.Split("\r\n");

    private static Task CheckBackupCopyJobExistOrThrow(ReporterDbContext context, Guid backupCopyJobUid) =>
        CheckJobExistOrThrow<BackupCopyJobInfo>(context, backupCopyJobUid, [(int)BpJobType.BackupSync, (int)BpJobType.SimpleBackupCopyPolicy]);

    private static Task CheckAgentPolicyExistOrThrow(ReporterDbContext context, Guid agentPolicyUid) =>
        CheckJobExistOrThrow<AgentPolicyInfo>(context, agentPolicyUid, [AgentPolicyJobType]);

    private static async Task CheckJobExistOrThrow<TInfo>(ReporterDbContext context, Guid jobUid, int?[] jobTypes)
    {
        if (!await context.BpJob.AnyAsync(job => job.Uid == jobUid && job.DeleteTime == null && jobTypes.Contains(job.Type)
                && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour)))
            throw new ObjectNotFoundException(typeof(TInfo), jobUid);
    }

    /// <summary>An agent job's platform: the agent's OS (BpJob.platform), else a custom platform by its id.</summary>
    private static AgentBackupJobPlatform CalculateAgentPlatform(int? platform, Guid? platformId) => (BpPlatformType?)platform switch
    {
        BpPlatformType.WindowsAgent => AgentBackupJobPlatform.MicrosoftWindows,
        BpPlatformType.LinuxAgent => AgentBackupJobPlatform.Linux,
        BpPlatformType.MacAgent => AgentBackupJobPlatform.Mac,
        BpPlatformType.AixAgent => AgentBackupJobPlatform.IbmAix,
        _ => platformId != null && platformId != Guid.Empty ? AgentBackupJobPlatform.Custom : AgentBackupJobPlatform.Unknown
    };

    private static TransactionLogBackupJobType CalculateSqlLogBackupJobType(int? jobType) => (BpJobType?)jobType switch
    {
        BpJobType.SqlLogBackup => TransactionLogBackupJobType.MicrosoftSqlLogBackup,
        BpJobType.OracleLogBackup => TransactionLogBackupJobType.OracleSqlLogBackup,
        BpJobType.PostgreSqlLogBackup => TransactionLogBackupJobType.PostgreSqlLogBackup,
        _ => TransactionLogBackupJobType.Unknown
    };

    /// <summary>The kind of job whose databases a log backup job follows.</summary>
    private static TransactionLogBackupParentJobType CalculateTransactionLogBackupParentJob(int? jobType) => (BpJobType?)jobType switch
    {
        BpJobType.Backup => TransactionLogBackupParentJobType.VmBackup,
        BpJobType.EpAgentBackup => TransactionLogBackupParentJobType.AgentBackup,
        BpJobType.EpAgentPolicy => TransactionLogBackupParentJobType.AgentPolicy,
        _ => TransactionLogBackupParentJobType.Unknown
    };

    private static VmReplicationJobPlatform CalculateVmReplicationJobPlatform(int? platform, Guid? platformId) => (BpPlatformType?)platform switch
    {
        BpPlatformType.EvteTo => VmReplicationJobPlatform.CaldeRex,
        BpPlatformType.HyperV => VmReplicationJobPlatform.HyperV,
        _ => VmReplicationJobPlatform.Unknown
    };

    private static VmBackupJobPlatform CalculateVmPlatform(int? platform, Guid platformId) => (BpPlatformType?)platform switch
    {
        BpPlatformType.EvteTo => VmBackupJobPlatform.CaldeRex,
        BpPlatformType.HyperV => VmBackupJobPlatform.HyperV,
        _ when platformId == Shared.PlatformId.Nutanix => VmBackupJobPlatform.Nutanix,
        _ when platformId == Shared.PlatformId.Proxmox => VmBackupJobPlatform.Proxmox,
        _ when platformId == Shared.PlatformId.OVirt => VmBackupJobPlatform.OVirtKVM,
        _ => VmBackupJobPlatform.Unknown
    };

    /// <summary>An application job's platform by its plug-in platform id (the first version's platforms).</summary>
    private static ApplicationJobPlatform CalculateApplicationJobPlatform(int? platform, Guid? platformId)
    {
        var mapped = (ApplicationJobPlatform)(int)Helpers.TypeMappingHelper.CalculateApplicationPlatform(platformId);
        return Enum.IsDefined(mapped) ? mapped : ApplicationJobPlatform.Unknown;
    }
}
