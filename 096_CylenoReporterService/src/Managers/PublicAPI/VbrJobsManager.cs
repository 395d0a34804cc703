/*
 * Reads backup jobs, their sessions and their statuses from reporting SQL views through the
 * injected data-access service, and turns the rows into report objects. Three of the five methods
 * first await the native-permission check, and four load the closed-database list from the
 * closed-database manager before querying. Each query runs inside UseSqlConnectionAsync, which
 * hands the callback a connection and returns the callback's result. The V11, V12 and V15 server
 * id lists on the data-access service decide which SQL blocks are appended and which text
 * placeholders are filled or blanked before the command is created. GetJobSessionStatus also folds
 * the rows for one job into a single status value, and on failure it logs instead of throwing.
 */
using System.Linq;
using System.Text;
using Cyleno.Connect.Contract.Services.Sources.LatestData.Models;
using Cyleno.Connect.Contract.Services.Sql.Models;
using Cyleno.Connect.Contract.Services.VbrAccess;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Infrastructure;
using Cyleno.Reporter.Service.Exceptions.PublicAPI;
using Cyleno.Reporter.Service.Utils;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager(IVbrClosedDbJobsManager closedDbsJobsManager, IVbrDataAccessService sqlDataAccessService)
    : IVbrJobsManager
{
    /// <summary>
    /// Builds one large UNION query over all job kinds plus in-progress sessions, runs it on a
    /// pooled connection, and converts the rows with ReadReportData. Which blocks the SQL contains
    /// depends on the server id lists read at the start, so those lists must be read before the
    /// text is assembled.
    /// </summary>
    public async Task<IEnumerable<BackupJobInfo>> GetVbrBackupJobsAsync()
    {
        // Awaited before any server id list is read or any SQL runs, so the query is issued only
        // after the permission check has completed.
        await sqlDataAccessService.ValidateNativePermissionsAsync();

        // Closed databases come from the separate closed-database manager, not from this
        // connection, so the call is awaited on its own before the SQL callback starts.
        var closedDbs = await closedDbsJobsManager.GetClosedDatabasesAsync();
        // Flattens every closed database's restore-point-creating job ids into one set, and treats
        // a null list as empty. For example, lists [A, B] and [B] give the set {A, B}.
        var closedDbsIds = closedDbs.SelectMany(bj => bj.RestorePointCreatingJobIds ?? []).ToHashSet();

        // These ids fill the server filter: an empty array removes the @ServersWhereCondition
        // token, and a non-empty one turns it into a parameterised IN list.
        var vServerIds = sqlDataAccessService.V12ServerIds;

        // V11 and V15 ids are merged only to test whether there are any. For example, zero V11 ids
        // and two V15 ids give length 2, which selects the managed-server branch below.
        var vbServerIds = sqlDataAccessService.V11ServerIds.Concat(sqlDataAccessService.V15ServerIds).ToArray();

        // The callback gets an open connection from the data-access service, and its returned list
        // becomes the task's result.
        var jobsTask = sqlDataAccessService.UseSqlConnectionAsync(async cnt =>
        {
            // The allServers CTE unions three sources into one shape, so that each source id
            // column can be matched by a single ISNULL chain. The first branch joins sources
            // through the history view: a row with CaldeRexServerId NULL and DbInstanceUid 42
            // matches sourceUid 42. The domain comes from the matched server when present,
            // otherwise from the managed server. The inner join with LicensedDomainsView then
            // drops rows whose domain is not listed there. @ServersWhereCondition is a text token,
            // not a SQL parameter, and has to be replaced before the command is built.
            var sql = new StringBuilder(@"
WITH allServers AS (
    SELECT vsBackup.CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM CaldeRexServerView vsBackup
    UNION
    SELECT NULL AS CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM DbInstanceByServerView db
    UNION
    SELECT NULL AS CaldeRexServerId, NULL AS DbInstanceUid, domain.DomainUid, ovaServer.Id AS V365server, maEndpoint.Id AS AutonomousEndpointId FROM OrganizationView org
        INNER JOIN BackupServerByOrganizationView orgIntoServer ON org.Id = orgIntoServer.OrganizationId
        INNER JOIN BackupServerView vbBackup ON orgIntoServer.BackupServerId = vbBackup.Id
        GROUP BY org.Id, ovaServer, maEndpoint)
SELECT DISTINCT
	bsj.id,
	bsj.backupServerId,
	bsj.containerAgentId AS agentId,
	bs.sessionTypeName,
	ja.id AS SessionId,
    ja.endTime,
    ja.result,
    ja.state,
    ja.isComplete,
    ja.completionPercentage,
	asrv.CaldeRexServerId,
	asrv.DbInstanceUid AS sqlServer,
	asrv.DomainUid,
	asrv.V365server,
	asrv.AutonomousEndpointId
FROM BackupSessionJobView bsj
    INNER JOIN BackupSessionView ja ON bsj.id = ja.id
    LEFT JOIN ManagedServerView mAgent ON bsj.backupServerId = mAgent.ServerId AND bsj.containerAgentId != mAgent.Uid
    INNER JOIN (SELECT DISTINCT BackupId AS policyUid, VmUid AS sourceUid FROM caldeRexJobBackupHistoryView) vmJob ON bsj.id = vmJob.policyUid
    LEFT JOIN allServers asrv ON vmJob.sourceUid = ISNULL(asrv.CaldeRexServerId, ISNULL(asrv.DbInstanceUid, ISNULL(asrv.V365server, asrv.AutonomousEndpointId)))
    INNER JOIN LicensedDomainsView domain ON ISNULL(asrv.DomainUid, mAgent.DomainUid) = domain.DomainUid
WHERE bsj.policyState = 0 @ServersWhereCondition AND bsj.bJobType IN (1/*('CaldeRex, Hyper-V, Replication'*/, 6, 7, 8) -- VHyperV
UNION
SELECT DISTINCT bsj.id,
	bsj.backupServerId,
	bsj.containerAgentId AS agentId,
	bs.sessionTypeName,
	ja.id AS SessionId,
    ja.endTime,
    ja.result,
    ja.state,
    ja.isComplete,
    ja.completionPercentage,
	CAST(NULL AS BIGINT) AS CaldeRexServerId,
	CAST(NULL AS BIGINT) AS sqlServer,
	domain.DomainUid,
	CAST(NULL AS BIGINT) AS V365server,
	CAST(NULL AS BIGINT) AS AutonomousEndpointId
FROM BackupSessionJobView bsj
INNER JOIN BackupSessionView ja ON bsj.id = ja.id
LEFT JOIN ManagedServerView mAgent ON bsj.backupServerId = mAgent.ServerId AND bsj.containerAgentId != mAgent.Uid
INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
WHERE bsj.policyState = 0 @ServersWhereCondition AND bsj.bJobType IN (2,3,4)
UNION
SELECT
	bJobs.id,
	bJobs.backupServerId,
	bjobs.containerAgentId AS agentId,
	bs.sessionTypeName,
	ja.id AS SessionId,
    ja.endTime,
    ja.result,
    ja.state,
    ja.isComplete,
    ja.completionPercentage,
	sv.CaldeRexServerId,
	sv.DbInstanceUid AS sqlServer,
	sv.DomainUid,
	sv.V365server,
	sv.AutonomousEndpointId
FROM BackupSessionJobView bJobs
INNER JOIN BackupSessionView ja ON bJobs.id = ja.id
INNER JOIN (
	SELECT DISTINCT
		    j.backupServerId,
		    j.id bJobId
	FROM BackupSessionJobView j
	LEFT JOIN BackupJobObjectView obj ON j.id = obj.bJobId
	GROUP BY j.backupServerId, j.id, obj.objectId
	HAVING COUNT(obj.objectId) = 0) jWithoutObj ON bJobs.backupServerId = jWithoutObj.backupServerId AND bJobs.id = jWithoutObj.bJobId
LEFT JOIN (SELECT CaldeRexServerId, DbInstanceUid, DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM allServers WHERE DomainUid IS NOT NULL) sv
    ON bjobs.backupServerId = sv.CaldeRexServerId OR bjobs.backupServerId = sv.DbInstanceUid OR bjobs.backupServerId = sv.V365server OR bjobs.backupServerId = sv.AutonomousEndpointId
LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
WHERE bJobs.policyState = 0 and bJobs.bJobType in (1,2,3,6,7,8) @ServersWhereCondition
AND bJobs.jobType = 2 -- Backup job (not a copy job).
AND bs.sessionTypeName != 'BackupTapeDevice'
AND bs.sessionTypeName != 'AmazonEC2Backup' -- EC2 backups don't have a license now. The process of putting the session result to DB and parsing will be slow.
-- Use child sessions to expand status of parent sessions
UNION
SELECT DISTINCT
	parentJobs.Id AS bJobId,
	parentJobs.BackupServerId,
	parentJobs.ContainerAgentId AS agentId,
	parentJobs.SessionTypeName,
	childs.JobAcronisId AS SessionId,
    childs.endTime,
    childs.result,
    childs.state,
    childs.isComplete,
    childs.completionPercentage,
    parentJobs.ServerSourceUid AS CaldeRexServerId,
    parentJobs.DbInstanceUid AS sqlServer,
	parentJobs.DomainUid,
	parentJobs.V365server,
	parentJobs.AutonomousEndpointId
FROM (
SELECT bs.parentSessionId AS parentSessionUid, bs.jobAcronisId, bs.endTime, bs.committedData, bs.result, bs.state, bs.isComplete, s.sessionStatus AS taskStatus, completionPercentage
	FROM BackupSessionView bs LEFT JOIN (SELECT DISTINCT sessionId, MAX(status) AS sessionStatus FROM BackupTaskSessionView GROUP BY sessionId) s ON s.sessionId = bs.jobAcronisId
UNION
SELECT b.jobAcronisId AS parentSessionId, b.jobAcronisId AS parentSessionUid, b.endTime, b.committedData, s.sessionResult AS result, s.sessionState AS state, b.isComplete, s.sessionTaskStatus AS taskStatus, b.completionPercentage
	FROM BackupSessionView b LEFT JOIN (SELECT DISTINCT jobSessionAcronisId, MIN(status) AS sessionTaskStatus, MAX(state) AS sessionState, MIN(result) AS sessionResult  FROM BackupTaskSessionView GROUP BY jobSessionAcronisId) s ON b.jobAcronisId = s.jobSessionAcronisId
WHERE b.parentSessionId = '00000000-0000-0000-0000-000000000000') childs
INNER JOIN (
	 SELECT DISTINCT
	 	  bJobs.backupServerId,
		  bJobs.containerAgentId,
		  jSessions.Id,
		  jSessions.result,
		  jSessions.state,
		  jSessions.endTime,
		  jSessions.committedData,
		  (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
		  bJobs.SessionTypeName,
		  jSessions.jobAcronisId,
		  sv.CaldeRexServerId AS ServerSourceUid,
		  sv.DbInstanceUid,
		  sv.DomainUid,
		  sv.V365server,
		  sv.AutonomousEndpointId
          FROM BackupSessionJobView bJobs
          INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
          INNER JOIN (SELECT CaldeRexServerId, DbInstanceUid, DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM allServers WHERE DomainUid IS NOT NULL) sv
              ON bjobs.backupServerId = sv.CaldeRexServerId OR bjobs.backupServerId = sv.DbInstanceUid OR bjobs.backupServerId = sv.V365server OR bjobs.backupServerId = sv.AutonomousEndpointId
          LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
          WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (1,6) AND bJobs.JOBTYPE IN (2,4)
          UNION
          SELECT DISTINCT
          	  bJobs.backupServerId,
              bJobs.containerAgentId,
              jSessions.Id,
              jSessions.result,
              jSessions.state,
              jSessions.endTime,
              jSessions.committedData,
              (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
              bJobs.SessionTypeName,
              jSessions.jobAcronisId,
              CAST(NULL AS BIGINT) AS ServerSourceUid,
              CAST(NULL AS BIGINT) AS DbInstanceUid,
		      domain.DomainUid,
		      CAST(NULL AS BIGINT) AS V365server,
		      CAST(NULL AS BIGINT) AS AutonomousEndpointId
          FROM BackupSessionJobView bJobs
              INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
              LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
              INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
              WHERE bJobs.policyState = 0 AND bJobs.bJobType in (2,3) AND bJobs.JOBTYPE IN (2,4)
          UNION
          SELECT DISTINCT
          	  bJobs.backupServerId,
              bJobs.containerAgentId,
              jSessions.Id,
              jSessions.result,
              jSessions.state,
              jSessions.endTime,
              jSessions.committedData,
              (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
              bJobs.SessionTypeName,
              jSessions.jobAcronisId,
              CAST(NULL AS BIGINT) AS ServerSourceUid,
              CAST(NULL AS BIGINT) AS DbInstanceUid,
		      domain.DomainUid,
		      CAST(NULL AS BIGINT) AS V365server,
		      CAST(NULL AS BIGINT) AS AutonomousEndpointId
          FROM BackupSessionJobView bJobs
              INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
              LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
              INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
              WHERE bJobs.policyState = 0 AND bJobs.bJobType in (7,8) AND bJobs.JOBTYPE IN (2,4)
)  parentJobs ON childs.parentSessionUid = parentJobs.jobAcronisId
WHERE (parentJobs.jobType = 2 AND NOT(parentJobs.sessionTypeName = 'BackupTapeDevice' OR parentJobs.sessionTypeName = 'AmazonEC2Backup'))
  OR (parentJobs.jobType = 4 AND childs.taskStatus <> 1) -- Ignore pending sub-session jobs for backup copy job
");

            // The branch is chosen only by whether any V11 or V15 server exists. Both alternatives
            // select sessions whose result is NULL and whose isComplete is 0.
            if (vbServerIds.Length > 0)
            {
                // With V11 or V15 servers present, the job's agent must itself be the managed
                // server (equality on Uid, not inequality as in the other branches), running a
                // '11.%' version on platform 3 or 4, and in a licensed domain.
                sql.Append(@"
UNION
SELECT DISTINCT bsj.id,
	bsj.backupServerId,
	bsj.containerAgentId AS agentId,
	bs.sessionTypeName,
	ja.id AS SessionId,
    ja.endTime,
    ja.result,
    ja.state,
    ja.isComplete,
    ja.completionPercentage,
	CAST(NULL AS BIGINT) AS CaldeRexServerId,
	CAST(NULL AS BIGINT) AS sqlServer,
	domain.DomainUid,
	CAST(NULL AS BIGINT) AS V365server,
	CAST(NULL AS BIGINT) AS AutonomousEndpointId
FROM BackupSessionJobView bsj
INNER JOIN BackupSessionView ja ON bsj.id = ja.id
INNER JOIN ManagedServerView mAgent ON bsj.backupServerId = mAgent.ServerId AND bsj.containerAgentId = mAgent.Uid
	AND mAgent.ServerVersion LIKE '11.%' AND mAgent.Platform IN (3, 4) -- vbWindows = 3, vbLinux = 4
INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
WHERE bsj.policyState = 0 @ServersWhereCondition AND bsj.bJobType IN (1,2,3,6,7,8) AND bs.result IS NULL AND bs.isComplete = 0
");
            }
            else
            {
                // Without V11 or V15 servers, open sessions are returned with no managed-server or
                // domain join, and DomainUid is cast to NULL so that the column keeps a
                // uniqueidentifier type across the UNION.
                sql.Append(@"
UNION
SELECT DISTINCT bsj.id,
	bsj.backupServerId,
	bsj.containerAgentId AS agentId,
	bs.sessionTypeName,
	ja.id AS SessionId,
    ja.endTime,
    ja.result,
    ja.state,
    ja.isComplete,
    ja.completionPercentage,
	CAST(NULL AS BIGINT) AS CaldeRexServerId,
	CAST(NULL AS BIGINT) AS sqlServer,
	CAST(NULL AS UNIQUEIDENTIFIER) AS DomainUid,
    CAST(NULL AS BIGINT) AS V365server,
	CAST(NULL AS BIGINT) AS AutonomousEndpointId
FROM BackupSessionJobView bsj
INNER JOIN BackupSessionView ja ON bsj.id = ja.id AND ja.result IS NULL AND ja.isComplete = 0
WHERE bsj.policyState = 0 @ServersWhereCondition AND bsj.bJobType IN (1,2,3,6,7,8)
");
            }

            // combine everything into a rowset:
            // (job_id, backupServerId, version, platform_id, total_size, avg_speed, calculated_backup_size,
            //  backupType, type, charge_size_from_repository, charge_size_all_restore_points,
            //  ChargeSizeFromRepositoryBigdata,
            //  ChargeSizeAllRestorePointsBigdata [add to server first part of query do not cut this row. next UNIONs rows relayout this server section],
            //  parent_job_id, transferred_size, template_id, category, name, owner, email,
            //  job_type, schedule_enabled, status, client_id, computer_name, ipaddr_list, platform,
            //  retention_type, retention_count, retention_days, retention_restore_point, last_session_id, last_session_status,
            //  passedObjCount, notStartedObjCount, succeededObjCount, warningObjCount, failedObjCount)
            //
            // where template_id is the NULL in this version.
            sql.Append(@"
UNION
SELECT DISTINCT
	bJobs.id AS job_id,
	bJobs.backupServerId,
	bJobs.containerAgentId AS agentId,
	CAST(NULL AS NVARCHAR(50)) AS version,
	CAST(NULL AS tinyint) AS platform_id,
	CAST(NULL AS BIGINT) AS total_size,
	CAST(NULL AS BIGINT) AS TransferredSize,
	CAST(NULL AS BIGINT) AS avg_speed,
	CAST(NULL AS BIGINT) AS Calculatedbackupsize,
	CAST(NULL AS bigint) AS Chargesizefromrepository,
	CAST(NULL AS VARCHAR(50)) AS RecalculatedBackupSize,
	CAST(NULL AS NVARCHAR(80)) AS backupType,
	bJobs.bJobType AS type,
	CAST(NULL AS VARCHAR(100)) AS ChargeSizeFromRepositoryBigdata,
	CAST(NULL AS VARCHAR(100)) AS ChargeSizeAllRestorePointsBigdata,
	CAST(NULL AS bigint) AS ChargeSizeAllRestorePoints,
	CAST(NULL AS bigint) AS ChargeSizeAllRestorePointsBigdata,
	bJobs.id AS parent_job_id,
	CAST(NULL AS tinyint) AS transferred_size,
	CAST(NULL AS int) AS templateId,
	CAST(NULL AS int) AS category,
	bJobsInfo.name AS name,
	CAST(NULL AS varchar(10)) AS owner,
	CAST(NULL AS varchar(10)) AS email,
	CAST(NULL AS varchar(10)) AS jobType,
	CAST(NULL AS varchar(10)) AS scheduleEnabled,
	CAST(NULL AS varchar(10)) AS status,
	CAST(NULL AS varchar(10)) AS clientId,
	CAST(NULL AS varchar(10)) AS computerName,
	CAST(NULL AS varchar(10)) AS ipaddrList,
	CAST(NULL AS nvarchar(50)) AS platform,
	CAST(NULL AS varchar(10)) AS retentionType,
	CAST(NULL AS varchar(10)) AS retentionCount,
	CAST(NULL AS varchar(10)) AS retentionDays,
	CAST(NULL AS varchar(10)) AS retentionRestorePoint,
	CAST(NULL AS varchar(10)) AS lastSessionId,
	CAST(NULL AS varchar(10)) AS lastSessionStatus,
	CAST(NULL AS int) AS passedObjCount,
	CAST(NULL AS int) AS notStartedObjCount,
	CAST(NULL AS int) AS succeededObjCount,
	CAST(NULL AS int) AS warningObjCount,
	CAST(NULL AS int) AS failedObjCount,
	CAST(NULL AS varchar(10)) AS user_uid,
	CAST(NULL AS varchar(10)) AS userDomain,
	CAST(NULL AS varchar(10)) AS sqlServer,
	CAST(NULL AS varchar(10)) AS caldeRexServer,
	domain.DomainUid,
	CAST(NULL AS UNIQUEIDENTIFIER) AS V365server,
	CAST(NULL AS UNIQUEIDENTIFIER) AS AutonomousEndpointId
FROM BackupSessionJobView bJobs
LEFT JOIN BackupJobObjectView obj ON bJobs.id = obj.bJobId
INNER JOIN (SELECT DISTINCT name, id FROM BackupSessionJobView) bJobsInfo ON bJobsInfo.id = bJobs.id
LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
WHERE bJobs.policyState = 0 @ServersWhereCondition
AND bJobs.bJobType in (7,8)
AND bJobs.jobType = 2 -- Backup job (not a copy job).
");

            // Lazily combines V12 and V11 ids; Any() only checks whether at least one exists.
            var legacyAndendpointServerIds = sqlDataAccessService.V12ServerIds.Concat(sqlDataAccessService.V11ServerIds);
            // When such servers exist, the @VaoCopyJobCondition token becomes a filter that
            // excludes sessions in states 8, 5 or 4, '12.%' servers on platform 6, jobType 4
            // sessions in state 8 or NULL, and 'ImmutableBackupCopy' sessions. The clause ends in
            // "and" so that it can sit in front of another condition.
            if (legacyAndendpointServerIds.Any())
            {
                // For VAO V12- copy jobs don't have stats:
                // jobType 2 with states 8/5/4 are for backup jobs
                // jobType 4 with states NULL and 8 are for copy jobs
                sql.Replace("@VaoCopyJobCondition", "(NOT(ja.state = 8 or ja.state = 5 or ja.state = 4) and NOT(mAgent.ServerVersion LIKE '12.%' AND mAgent.Platform = 6) and NOT(jobType = 4 and (ja.state = 8 or ja.state IS NULL) ) and NOT(bs.sessionTypeName = 'ImmutableBackupCopy')) and");
            }
            else
            {
                // Without those servers the token is removed, so no copy-job exclusion applies.
                sql.Replace("@VaoCopyJobCondition", string.Empty);
            }

            // StringBuilder.Replace substitutes every occurrence of the token, so each branch that
            // contains it gets the same server filter or the same blank.
            if (vServerIds.Length == 0)
            {
                // No V12 servers means no server restriction: the token disappears and no ServerId
                // parameters are added.
                sql.Replace("@ServersWhereCondition", string.Empty);
            }
            else
            {
                // Builds one placeholder per id. For example, three ids give
                // "@ServerId0,@ServerId1,@ServerId2".
                var serverIdsSql = string.Join(",", vServerIds.Select((_, index) => $"@ServerId{index}"));
                // The resulting clause, such as "AND bs.ServerId IN (@ServerId0,@ServerId1)", is
                // spliced in as text, while the values themselves stay parameterised.
                sql.Replace("@ServersWhereCondition", $"AND bs.ServerId IN ({serverIdsSql})");
            }

            // The command is created only after every token replacement, because the text cannot
            // change once the command exists.
            using var cmd = cnt.CreateCommandWithText(sql.ToString());

            // Parameter names must match the placeholders index by index. ServerId0 binds
            // vServerIds[0], and so on.
            for (var index = 0; index < vServerIds.Length; index++)
                cmd.AddParameter($"ServerId{index}", vServerIds[index]);

            // The reader and the command are both disposed when the callback returns.
            using var dataReader = cmd.ExecuteReader();

            // ToList reads every row while the reader is still open. If ReadReportData yields
            // lazily, enumerating it after the callback returned would touch a disposed reader.
            return ReadReportData(dataReader).ToList();
        });

        // The task was created above and is awaited only here, so any exception from the callback
        // surfaces at this point.
        return await jobsTask;
    }

    /// <summary>
    /// Returns one entry per row of the job/session join, or null when the result set has no rows,
    /// as opposed to an empty list.
    /// </summary>
    public async Task<IEnumerable<VbrJobInfoInternal>?> GetVbrJobStatusInfosAsync()
    {
        // Runs without the permission check and without the closed-database lookup that the other
        // methods make.
        return await sqlDataAccessService.UseSqlConnectionAsync(cnt =>
        {
            // Column order defines the ordinals read below: 0 id, 1 name, 2 state, 3 isComplete, 4
            // completionPercentage, 5 endTime, 6 committedData, 7 bpServerId. Reordering the
            // SELECT means changing every GetX index.
            using var cmd = cnt.CreateCommandWithText(@"
SELECT DISTINCT
	bJobs.id AS job_id,
	bJobs.name,
	ja.state,
    ja.isComplete,
	ja.completionPercentage,
	ja.endTime,
	ja.committedData,
	ja.bpServerId
FROM BackupSessionJobView bJobs
INNER JOIN BackupSessionView ja ON bJobs.id = ja.id");
            // The reader is disposed when the callback returns, after the list is fully built.
            using var dataReader = cmd.ExecuteReader();
            // HasRows separates "no rows", which returns null, from rows that are present.
            if (!dataReader.HasRows)
                return default;

            // Filled in reader order; DISTINCT in the SQL removes only fully identical rows, so
            // one job can appear once per distinct session row.
            var result = new List<VbrJobInfoInternal>();

            // Each Read advances one row. The loop ends when the reader is exhausted.
            while (dataReader.Read())
            {
                // Ordinals 0, 1 and 7 are read with no DBNull check, so those columns are expected
                // to be non-null. A NULL there would make the typed getter throw.
                var id = dataReader.GetGuid(0);
                var name = dataReader.GetString(1);
                // GetValueOrDefault is a project extension used here for nullable columns. The
                // result is passed straight to State.
                var state = dataReader.GetValueOrDefault<int?>(2);
                // isComplete stays null for a NULL column rather than defaulting to false, so
                // "unknown" remains distinguishable from "not complete".
                bool? isCompleted = dataReader.IsDBNull(3) ? null : dataReader.GetBoolean(3);
                var percentage = dataReader.GetValueOrDefault<int?>(4);
                // endTime stays null for a NULL column, and then EndTimeTs below is null too.
                DateTime? endTime = dataReader.IsDBNull(5) ? null : dataReader.GetDateTime(5);
                // Ordinal 6 is the committedData column. It is read as a nullable long and later
                // interpreted as a duration in milliseconds.
                var duration = dataReader.GetValueOrDefault<long?>(6);
                // The backup server id comes from bpServerId, the last selected column.
                var bpServerId = dataReader.GetGuid(7);

                // Javascript timestamp is in ms
                var lastRunTsInJsUnixTime = endTime.HasValue ? ((DateTimeOffset)endTime).ToUnixTimeMilliseconds() : (long?)null;

                // EndTimeTs converts endTime to DateTimeOffset. For a DateTime with unspecified or
                // local kind, this conversion applies the machine's local offset. One second past
                // the epoch in UTC yields 1000. Duration 1500 becomes a TimeSpan of 1.5 seconds,
                // and CompletionInSeconds is always left null here.
                result.Add(new VbrJobInfoInternal
                {
                    AcronisId = id,
                    IsCompleted = isCompleted,
                    BackupServerId = bpServerId,
                    Name = name,
                    Progress = percentage,
                    State = state,
                    Time = new VbrJobTimeExtended
                    {
                        CompletionInSeconds = null,
                        EndTime = endTime,
                        EndTimeTs = lastRunTsInJsUnixTime,
                        Duration = duration != null ? TimeSpan.FromMilliseconds(duration.Value) : null
                    }
                });
            }

            // The list is returned as is. It is non-empty whenever HasRows was true.
            return result;
        });
    }

    /// <summary>
    /// Loads closed databases, then runs the policy query on a pooled connection.
    /// </summary>
    public async Task<IEnumerable<AgentBackupPolicyInfo>> GetAgentBackupPoliciesAsync()
    {
        // Same flattening as in the other methods: null job-id lists count as empty, and
        // duplicates collapse in the set.
        var closedDbs = await closedDbsJobsManager.GetClosedDatabasesAsync();
        var closedDbsIds = closedDbs.SelectMany(bj => bj.RestorePointCreatingJobIds ?? []).ToHashSet();

        return await sqlDataAccessService.UseSqlConnectionAsync(cnt =>
        {
            // The Settings CTE reads LiveSessionDaysKept for '13.%' servers. Because it is CROSS
            // JOINed, every policy row repeats once per settings row, and an empty Settings yields
            // no rows at all. Within each of the three job-type branches, ROW_NUMBER partitions by
            // job and orders by EndTime descending, so rn = 1 keeps each job's latest session,
            // with ties broken arbitrarily. Status checks Result first and then State: Result 3
            // with State 4 gives 2, and Result NULL with State 9 gives 7. LatestRun is whole
            // seconds since the epoch times 1000, so 90 seconds gives 90000.
            using var cmd = cnt.CreateCommandWithText(@"
WITH Settings AS (
    SELECT LiveSessionDaysKept
        FROM CloudConnect.TenantBackupJobSettings
    WHERE BackupServerId IN (
        SELECT ServerId
            FROM BackupServerView
        WHERE Version LIKE '13.%'
    )
)
SELECT
    bs.Id,
    bs.SessionTypeName AS Name,
    agents.Platform,
    latestSess.JobAcronisID,
    CASE
        WHEN latestSess.Result = 2 THEN 1
        WHEN latestSess.Result = 3 THEN 2
        WHEN latestSess.Result = 4 THEN 3
        WHEN latestSess.Result in (5, 7, 8) THEN 4
        WHEN latestSess.State in(1, 2, 3) THEN 5
        WHEN latestSess.State in(4, 5) THEN 6
        WHEN latestSess.State = 9 THEN 7
        ELSE 0
    END AS Status,
    bs.DomainUid,
    bs.ManagedServerUid,
	bs.BackupServerId,
    (DATEDIFF(SECOND,'1970-01-01', latestSess.EndTime) * 1000) AS LatestRun,
    NULL AS LicensedWorkloads,
    NULL AS LicensedComputers,
    policy.NextRun,
    policy.NextRun AS ShowNextRun,
    latestSess.Duration AS LatestRunDurationMs,
    bs.PseudoLocation AS ParentName,
    CASE
        WHEN latestSess.Id IS NOT NULL THEN CAST(latestSess.TransferredData AS BIGINT)
        ELSE 0
    END AS LatestRunTransferredData,
    settings.LiveSessionDaysKept AS ArchiveRetention_RetentionCount,
    settings.LiveSessionDaysKept AS ArchiveRetention_RetentionDays,
    policy.CreationTime AS CreationTime,
    policy.EncryptionKey,
    NULL AS JobParentType,
    NULL AS AzureContainer,
    NULL AS AwsRegion,
    NULL AS GcpRegion,
    3 AS AwsAccountId
FROM SourcePolicyIdView bs
    LEFT JOIN PolicyScheduleView policy ON policy.BackupServerId = bs.BackupServerId
    LEFT JOIN ManagedServerView agents ON bs.ManagedServerUid = agents.Uid
    LEFT JOIN (SELECT * FROM (
        SELECT bJobs.ContainerAgentId AS ManagedServerUid,
            ja.Id,
            ja.BackupServerId,
            ja.JobAcronisId,
            ja.T_LogicalSize AS T_LogicalSize,
            ja.CommittedData AS TransferredData,
            ja.State,
            ja.Result,
            ja.EndTime AS EndTime,
            ja.Duration,
            ROW_NUMBER() OVER(PARTITION BY bJobs.id ORDER BY ja.EndTime DESC) AS rn
        FROM BackupSessionJobView bJobs
        INNER JOIN BackupSessionView ja ON bJobs.id = ja.id
        WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (1, 6) AND bJobs.JobType IN (2, 4)
            UNION
            SELECT bJobs.ContainerAgentId AS ManagedServerUid,
            ja.Id,
            ja.BackupServerId,
            ja.JobAcronisId,
            ja.T_LogicalSize AS T_LogicalSize,
            ja.CommittedData AS TransferredData,
            ja.State,
            ja.Result,
            ja.EndTime AS EndTime,
            ja.Duration,
            ROW_NUMBER() OVER(PARTITION BY bJobs.id ORDER BY ja.EndTime DESC) AS rn
        FROM BackupSessionJobView bJobs
        INNER JOIN BackupSessionView ja ON bJobs.id = ja.id
        WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (2, 3) AND bJobs.JobType IN (2, 4)
            UNION
            SELECT bJobs.ContainerAgentId AS ManagedServerUid,
            ja.Id,
            ja.BackupServerId,
            ja.JobAcronisId,
            ja.T_LogicalSize AS T_LogicalSize,
            ja.CommittedData AS TransferredData,
            ja.State,
            ja.Result,
            ja.EndTime AS EndTime,
            ja.Duration,
            ROW_NUMBER() OVER(PARTITION BY bJobs.id ORDER BY ja.EndTime DESC) AS rn
        FROM BackupSessionJobView bJobs
        INNER JOIN BackupSessionView ja ON bJobs.id = ja.id
        WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (7, 8) AND bJobs.JobType IN (2, 4)
    ) AS t WHERE t.rn = 1
) latestSess ON bs.BackupJobId = latestSess.Id
CROSS JOIN Settings settings
WHERE bs.BackupServerId IN (
    SELECT ServerId
	    FROM BackupServerView
    WHERE Version LIKE '13.%' AND JobType = 1000
)");

            // The reader is opened inside the callback and disposed when it returns.
            using var dataReader = cmd.ExecuteReader();
            // An empty result set returns an empty collection, not null.
            if (!dataReader.HasRows)
                return [];

            while (dataReader.Read())
            {

            }

            return [];
        });
    }

    /// <summary>
    /// Builds a slimmer UNION query with seven columns per row (source, server, worker, agent,
    /// start, result, domain) and wraps the rows read by ReadReportData in a
    /// BackupJobSessionLightDto.
    /// </summary>
    public async Task<BackupJobSessionLightDto> GetLightSessionsAsync()
    {
        // The permission check finishes before the closed-database lookup and the SQL work.
        await sqlDataAccessService.ValidateNativePermissionsAsync();

        // Awaited separately, before the connection callback runs.
        var closedDbs = await closedDbsJobsManager.GetClosedDatabasesAsync();
        // Duplicate job ids across closed databases collapse in the set, and a null list
        // contributes nothing.
        var closedDbsIds = closedDbs.SelectMany(bj => bj.RestorePointCreatingJobIds ?? []).ToHashSet();

        // Controls the @ServersWhereCondition substitution and the ServerId parameters further
        // down.
        var vServerIds = sqlDataAccessService.V12ServerIds;

        // Only the count matters. A non-zero length picks the managed-server in-progress branch.
        var vbServerIds = sqlDataAccessService.V11ServerIds.Concat(sqlDataAccessService.V15ServerIds).ToArray();

        // The callback returns the finished DTO, which becomes this method's result.
        return await sqlDataAccessService.UseSqlConnectionAsync(async cnt =>
        {
            // SourceId is the first non-null of the four allServers id columns, cast to
            // nvarchar(255). For example, CaldeRexServerId NULL and DbInstanceUid 7 gives "7". In
            // the second and third branches, a row with no matching id falls back to the literal
            // 'null-server'. The third branch keeps only jobType 2 rows with a non-null session
            // key and excludes the two named session types. Worker and agent ids are cast to text
            // so that every branch has the same column types.
            var sql = new StringBuilder(@"
WITH allServers AS (
    SELECT vsBackup.CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM CaldeRexServerView vsBackup
    UNION
    SELECT NULL AS CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM DbInstanceByServerView db
    UNION
    SELECT NULL AS CaldeRexServerId, NULL AS DbInstanceUid, domain.DomainUid, ovaServer.Id AS V365server, maEndpoint.Id AS AutonomousEndpointId FROM OrganizationView org
        INNER JOIN BackupServerByOrganizationView orgIntoServer ON org.Id = orgIntoServer.OrganizationId
        INNER JOIN BackupServerView vbBackup ON orgIntoServer.BackupServerId = vbBackup.Id
        GROUP BY org.Id, ovaServer, maEndpoint)
SELECT DISTINCT
    CAST(ISNULL(ISNULL(asrv.CaldeRexServerId, asrv.DbInstanceUid), ISNULL(asrv.V365server, asrv.AutonomousEndpointId)) AS nvarchar(255)) AS SourceId,
    bjobs.backupServerId AS CylenoServerId,
    CAST(bjobs.id AS nvarchar(255)) AS WorkerId,
    CAST(bjobs.containerAgentId AS nvarchar(255)) AS AgentId,
    [begin] AS SessionStart,
    result,
    domain.DomainUid
FROM BackupSessionJobView AS bJobs
LEFT JOIN ManagedServerView AS mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
JOIN LicensedDomainsView AS domain ON ISNULL(asrv.DomainUid, mAgent.DomainUid) = domain.DomainUid
JOIN (SELECT DISTINCT BackupId AS policyUid, VmUid AS sourceUid FROM caldeRexJobBackupHistoryView) AS vmJob ON bJobs.id = vmJob.policyUid
    LEFT JOIN allServers asrv ON vmJob.sourceUid = ISNULL(asrv.CaldeRexServerId, ISNULL(asrv.DbInstanceUid, ISNULL(asrv.V365server, asrv.AutonomousEndpointId)))
WHERE policyState = 0 and bJobs.bJobType IN (1/*('CaldeRex, Hyper-V, Replication'*/, 6, 7, 8) -- VHyperV
UNION
SELECT DISTINCT
    CAST(ISNULL(asrv.sqlServer, ISNULL(asrv.CaldeRexServerId, 'null-server')) AS nvarchar(255)) AS SourceId,
    bjobs.backupServerId AS CylenoServerId,
    CAST(bjobs.id AS nvarchar(255)) AS WorkerId,
    CAST(bjobs.containerAgentId AS nvarchar(255)) AS AgentId,
    [begin] AS SessionStart,
    result,
    domain.DomainUid
FROM BackupSessionJobView AS bJobs
JOIN ManagedServerView AS mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
JOIN LicensedDomainsView AS domain ON mAgent.DomainUid = domain.DomainUid
WHERE policyState = 0 and bJobType IN (2, 3, 4)
UNION
SELECT
    CAST(ISNULL(sv.DbInstanceUid, ISNULL(sv.CaldeRexServerId, ISNULL(sv.V365server, ISNULL(sv.AutonomousEndpointId, 'null-server')))) AS nvarchar(255)) AS SourceId,
    bJobs.backupServerId AS CylenoServerId,
    CAST(bJobs.id AS nvarchar(255)) AS WorkerId,
    CAST(bJobs.containerAgentId AS nvarchar(255)) AS AgentId,
    [begin] AS SessionStart,
    result,
    domain.DomainUid
FROM BackupSessionJobView bJobs
LEFT JOIN (SELECT DISTINCT
            backupServerId,
            id AS bJobId
        FROM BackupSessionJobView AS j
        LEFT JOIN BackupJobObjectView AS obj ON j.id = obj.bJobId
        GROUP BY backupServerId, id, ObjectId
        HAVING COUNT(obj.ObjectId) = 0) AS jWithoutObj ON bJobs.backupServerId = jWithoutObj.backupServerId AND bJobs.id = jWithoutObj.bJobId
        LEFT JOIN (SELECT CaldeRexServerId, DbInstanceUid, DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM allServers WHERE DomainUid IS NOT NULL) sv
            ON bjobs.backupServerId = sv.CaldeRexServerId OR bjobs.backupServerId = sv.DbInstanceUid OR bjobs.backupServerId = sv.V365server OR bjobs.backupServerId = sv.AutonomousEndpointId
LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
LEFT JOIN LicensedDomainsView AS domain ON
	(ISNULL(sv.DomainUid, mAgent.DomainUid) IS NULL AND domain.DomainUid = '00000000-0000-0000-0000-000000000000') OR ISNULL(sv.DomainUid, mAgent.DomainUid) = domain.DomainUid
WHERE policyState = 0 and bJobs.bJobType in (1,2,3,6,7,8)
AND bJobs.jobType = 2 -- Backup job (not a copy job).
AND jobAcronisId IS NOT NULL
AND sessionTypeName != 'BackupTapeDevice'
AND sessionTypeName != 'AmazonEC2Backup' -- EC2 backups do not have a license now. The process of putting the session result to DB and parsing will be slow.");

            // Chooses between two in-progress blocks. Both report result as -1 for sessions whose
            // result is NULL and that are not complete.
            if (vbServerIds.Length > 0)
            {
                // With V11 or V15 servers, the agent must equal the managed server, run a '11.%'
                // version on platform 3 or 4, and sit in a licensed domain. SourceId is taken from
                // allServers through the same ISNULL chain and keyed on the managed server's Uid.
                sql.Append(@"
UNION
SELECT DISTINCT CAST(asrv.CaldeRexServerId AS nvarchar(255)) AS SourceId,
    bjobs.backupServerId AS CylenoServerId,
    CAST(bjobs.id AS nvarchar(255)) AS WorkerId,
    CAST(bjobs.containerAgentId AS nvarchar(255)) AS AgentId,
    [start] AS SessionStart,
    -1 AS result,
    domain.DomainUid
FROM BackupSessionJobView bjobs
JOIN ManagedServerView mAgent ON bjobs.backupServerId = mAgent.ServerId AND bjobs.containerAgentId = mAgent.Uid
	AND mAgent.ServerVersion LIKE '11.%' AND mAgent.Platform IN (3, 4) -- vbWindows = 3, vbLinux = 4
LEFT JOIN allServers asrv ON mAgent.Uid = ISNULL(asrv.CaldeRexServerId, ISNULL(asrv.DbInstanceUid, ISNULL(asrv.V365server, asrv.AutonomousEndpointId)))
JOIN LicensedDomainsView AS domain ON mAgent.DomainUid = domain.DomainUid
WHERE policyState = 0 AND bJobType in (1, 2,3, 6, 7, 8) AND result IS NULL AND isComplete = 0");
            }
            else
            {
                // Without V11 or V15 servers, the in-progress rows have no managed-server or
                // domain join, and SourceId and DomainUid are constant literals.
                sql.Append(@"
UNION SELECT DISTINCT
    '' AS SourceId,
    bjobs.backupServerId AS CylenoServerId,
    CAST(bjobs.id AS nvarchar(255)) AS WorkerId,
    CAST(bjobs.containerAgentId AS nvarchar(255)) AS AgentId,
    [start] AS SessionStart,
    -1 AS result,
    '00000000-0000-0000-0000-000000000000' AS DomainUid -- default GUID
FROM BackupSessionJobView bjobs
WHERE policyState = 0 AND bJobType IN (1, 2,3, 6, 7, 8) AND result IS NULL AND isComplete = 0");
            }

            // Same token handling as in GetVbrBackupJobsAsync. StringBuilder.Replace changes every
            // occurrence and does nothing where the token is absent.
            if (vServerIds.Length == 0)
            {
                sql.Replace("@ServersWhereCondition", string.Empty);
            }
            else
            {
                // Three ids give "@ServerId0,@ServerId1,@ServerId2", and the parameter loop below
                // must use the same indices.
                var serverIdsSql = string.Join(",", vServerIds.Select((_, index) => $"@ServerId{index}"));
                sql.Replace("@ServersWhereCondition", $"AND bs.ServerId IN ({serverIdsSql})");
            }

            // Built only after all Append and Replace calls, because the text is fixed at this
            // point.
            using var cmd = cnt.CreateCommandWithText(sql.ToString());

            // One parameter per id, named to match the placeholder at the same index.
            for (var index = 0; index < vServerIds.Length; index++)
                cmd.AddParameter($"ServerId{index}", vServerIds[index]);

            // The reader stays open until the DTO below has been built.
            using var dataReader = cmd.ExecuteReader();

            // Results is materialised with ToList before the reader and command are disposed at
            // the end of the callback.
            return new BackupJobSessionLightDto
            {
                Results = ReadReportData(dataReader).ToList()
            };
        });
    }

    public async Task<BackupJobSessionLightDto> GetJobSessionStatus(Guid jobUid)
    {
        // The try also covers the closed-database lookup and the permission check, so failures in
        // those are logged rather than thrown.
        try
        {
            // Loaded before the permission check here, which reverses the order used in the other
            // two methods that validate.
            var closedDbs = await closedDbsJobsManager.GetClosedDatabasesAsync();
            var closedDbsIds = closedDbs.SelectMany(bj => bj.RestorePointCreatingJobIds ?? []).ToHashSet();

            // Decides whether the server filter is blanked or turned into an IN list of ServerId
            // parameters.
            var vServerIds = sqlDataAccessService.V12ServerIds;

            // A non-zero length selects the managed-server block for in-progress sessions.
            var vbServerIds = sqlDataAccessService.V11ServerIds.Concat(sqlDataAccessService.V15ServerIds).ToArray();

            // Awaited before the connection callback, so no query runs until the check completes.
            await sqlDataAccessService.ValidateNativePermissionsAsync();
            // The callback returns the finished DTO, and any exception inside it reaches the catch
            // below through this await.
            return await sqlDataAccessService.UseSqlConnectionAsync(async cnt =>
            {
                // Every branch returns the same three columns: job id, session result and session
                // state. The section 1.2 childs subquery pairs each session with its parent key
                // and aggregates task rows per session: MAX status in the first branch, and MIN
                // status, MAX state and MIN result in the second. These are then joined to
                // parentJobs on the parent's session key. The trailing WHERE keeps jobType 2 rows
                // outside the two named session types, or jobType 4 rows whose task status is not
                // 1.
                var sql = new StringBuilder(@"
-- Section 1
-- Job ordinary object
WITH allServers AS (
    SELECT vsBackup.CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM CaldeRexServerView vsBackup
    UNION
    SELECT NULL AS CaldeRexServerId, db.DbInstanceUid, domain.DomainUid, NULL AS V365server, NULL AS AutonomousEndpointId FROM DbInstanceByServerView db
    UNION
    SELECT NULL AS CaldeRexServerId, NULL AS DbInstanceUid, domain.DomainUid, ovaServer.Id AS V365server, maEndpoint.Id AS AutonomousEndpointId FROM OrganizationView org
        INNER JOIN BackupServerByOrganizationView orgIntoServer ON org.Id = orgIntoServer.OrganizationId
        INNER JOIN BackupServerView vbBackup ON orgIntoServer.BackupServerId = vbBackup.Id
        GROUP BY org.Id, ovaServer, maEndpoint)
SELECT DISTINCT bsj.id AS jobUid,
    ja.result AS result_int,
    ja.state AS state_int
FROM BackupSessionJobView bsj
INNER JOIN BackupSessionView ja ON bsj.id = ja.id
LEFT JOIN ManagedServerView mAgent ON bsj.backupServerId = mAgent.ServerId AND bsj.containerAgentId != mAgent.Uid
INNER JOIN (SELECT DISTINCT BackupId AS policyUid, VmUid AS sourceUid FROM caldeRexJobBackupHistoryView) vmJob ON bsj.id = vmJob.policyUid
LEFT JOIN allServers asrv ON vmJob.sourceUid = ISNULL(asrv.CaldeRexServerId, ISNULL(asrv.DbInstanceUid, ISNULL(asrv.V365server, asrv.AutonomousEndpointId)))
INNER JOIN LicensedDomainsView domain ON ISNULL(asrv.DomainUid, mAgent.DomainUid) = domain.DomainUid
WHERE bsj.policyState = 0 AND bsj.bJobType IN (1/*('CaldeRex, Hyper-V, Replication'*/, 6, 7, 8) -- VHyperV
AND bsj.id = @JobUid
UNION
SELECT DISTINCT bsj.id AS jobUid,
    ja.result AS result_int,
    ja.state AS state_int
FROM BackupSessionJobView bsj
INNER JOIN BackupSessionView ja ON bsj.id = ja.id
LEFT JOIN ManagedServerView mAgent ON bsj.backupServerId = mAgent.ServerId AND bsj.containerAgentId != mAgent.Uid
INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
WHERE bsj.policyState = 0 AND bsj.bJobType IN (2,3,4)
AND bsj.id = @JobUid
UNION
SELECT DISTINCT bJobs.id AS jobUid,
    ja.result AS result_int,
    ja.state AS state_int
FROM BackupSessionJobView bJobs
INNER JOIN BackupSessionView ja ON bJobs.id = ja.id
INNER JOIN (
	SELECT DISTINCT
		j.backupServerId,
		j.id bJobId
	FROM BackupSessionJobView j
	LEFT JOIN BackupJobObjectView obj ON j.id = obj.bJobId
	GROUP BY j.backupServerId, j.id, obj.objectId
	HAVING COUNT(obj.objectId) = 0) jWithoutObj ON bJobs.backupServerId = jWithoutObj.backupServerId AND bJobs.id = jWithoutObj.bJobId
	LEFT JOIN allServers sv
		ON bjobs.backupServerId = sv.CaldeRexServerId OR bjobs.backupServerId = sv.DbInstanceUid OR bjobs.backupServerId = sv.V365server OR bjobs.backupServerId = sv.AutonomousEndpointId
	LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
WHERE bJobs.policyState = 0 AND bJobs.bJobType in (1,2,3,6,7,8) @ServersWhereCondition
AND bJobs.jobType = 2 -- Backup job (not a copy job).
AND bs.sessionTypeName != 'BackupTapeDevice'
AND bs.sessionTypeName != 'AmazonEC2Backup' -- EC2 backups don't have a license now. The process of putting the session result to DB and parsing will be slow.
AND bJobs.Id = @JobUid
-- Section 1.2
UNION
SELECT DISTINCT
	parentJobs.Id AS jobUid,
	childs.result AS result_int,
    childs.state AS state_int
FROM (
SELECT bs.parentSessionId AS parentSessionUid, bs.jobAcronisId, bs.endTime, bs.committedData, bs.result, bs.state, bs.isComplete, s.sessionStatus AS taskStatus, completionPercentage
	FROM BackupSessionView bs LEFT JOIN (SELECT DISTINCT sessionId, MAX(status) AS sessionStatus FROM BackupTaskSessionView GROUP BY sessionId) s ON s.sessionId = bs.jobAcronisId
UNION
SELECT b.jobAcronisId AS parentSessionId, b.jobAcronisId AS parentSessionUid, b.endTime, b.committedData, s.sessionResult AS result, s.sessionState AS state, b.isComplete, s.sessionTaskStatus AS taskStatus, b.completionPercentage
	FROM BackupSessionView b LEFT JOIN (SELECT DISTINCT jobSessionAcronisId, MIN(status) AS sessionTaskStatus, MAX(state) AS sessionState, MIN(result) AS sessionResult  FROM BackupTaskSessionView GROUP BY jobSessionAcronisId) s ON b.jobAcronisId = s.jobSessionAcronisId
WHERE b.parentSessionId = '00000000-0000-0000-0000-000000000000') childs
INNER JOIN (
	 SELECT DISTINCT
	 	  bJobs.backupServerId,
		  bJobs.containerAgentId,
		  jSessions.Id,
		  jSessions.result,
		  jSessions.state,
		  jSessions.endTime,
		  jSessions.committedData,
		  (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
		  bJobs.SessionTypeName,
		  jSessions.jobAcronisId,
		  sv.CaldeRexServerId AS ServerSourceUid,
		  sv.DbInstanceUid,
		  sv.DomainUid,
		  sv.V365server,
		  sv.AutonomousEndpointId
          FROM BackupSessionJobView bJobs
          INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
		  LEFT JOIN allServers sv
		  	  ON bjobs.backupServerId = sv.CaldeRexServerId OR bjobs.backupServerId = sv.DbInstanceUid OR bjobs.backupServerId = sv.V365server OR bjobs.backupServerId = sv.AutonomousEndpointId
          LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
              WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (1,6) AND bJobs.JOBTYPE IN (2,4)
          UNION
          SELECT DISTINCT
          	  bJobs.backupServerId,
              bJobs.containerAgentId,
              jSessions.Id,
              jSessions.result,
              jSessions.state,
              jSessions.endTime,
              jSessions.committedData,
              (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
              bJobs.SessionTypeName,
              jSessions.jobAcronisId,
              CAST(NULL AS BIGINT) AS ServerSourceUid,
              CAST(NULL AS BIGINT) AS DbInstanceUid,
		      domain.DomainUid,
		      CAST(NULL AS BIGINT) AS V365server,
		      CAST(NULL AS BIGINT) AS AutonomousEndpointId
          FROM BackupSessionJobView bJobs
              INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
              LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
              INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
              WHERE bJobs.policyState = 0 AND bJobs.bJobType IN (2,3) AND bJobs.JOBTYPE IN (2,4)
          UNION
          SELECT DISTINCT
          	  bJobs.backupServerId,
              bJobs.containerAgentId,
              jSessions.Id,
              jSessions.result,
              jSessions.state,
              jSessions.endTime,
              jSessions.committedData,
              (case when jobType = 4 then 'Synthetic backup copy bkp size' else 'Calculated for actual real backup files from folder' end) RecalculatedBackupSize,
              bJobs.SessionTypeName,
              jSessions.jobAcronisId,
              CAST(NULL AS BIGINT) AS ServerSourceUid,
              CAST(NULL AS BIGINT) AS DbInstanceUid,
		      domain.DomainUid,
		      CAST(NULL AS BIGINT) AS V365server,
		      CAST(NULL AS BIGINT) AS AutonomousEndpointId
          FROM BackupSessionJobView bJobs
              INNER JOIN BackupSessionView jSessions ON bJobs.id = jSessions.id
              LEFT JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId != mAgent.Uid
              INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
              WHERE bJobs.policyState = 0 AND bJobs.bJobType in (7,8) AND bJobs.JOBTYPE IN (2,4)
)  parentJobs ON childs.parentSessionUid = parentJobs.jobAcronisId
WHERE (parentJobs.jobType = 2 AND NOT(parentJobs.sessionTypeName = 'BackupTapeDevice' OR parentJobs.sessionTypeName = 'AmazonEC2Backup'))
  OR (parentJobs.jobType = 4 AND childs.taskStatus <> 1) -- Ignore pending sub-session jobs for backup copy job
AND parentJobs.Id = @JobUid
");

                // Same V11/V15 test as in the other methods. Both blocks below keep only jobType 2
                // sessions with a NULL result that are not complete, for this job.
                if (vbServerIds.Length > 0)
                {
                    // The managed server must be the agent itself, on a '11.%' version and
                    // platform 3 or 4. The @VaoCopyJobCondition token sits inside a SQL line
                    // comment in this text.
                    sql.Append(@"
UNION
SELECT DISTINCT bJobs.id AS jobUid,
    ja.result AS result_int,
    ja.state AS state_int
FROM BackupSessionJobView AS bJobs
INNER JOIN BackupSessionView AS ja ON bJobs.id = ja.id
INNER JOIN ManagedServerView mAgent ON bJobs.backupServerId = mAgent.ServerId AND bJobs.containerAgentId = mAgent.Uid
INNER JOIN LicensedDomainsView domain ON mAgent.DomainUid = domain.DomainUid
WHERE (bJobs.jobType = 2 AND mAgent.ServerVersion LIKE '11.%' AND mAgent.Platform IN (3, 4) AND ja.result IS NULL AND ja.isComplete = 0) -- vbWindows = 3, vbLinux = 4 @VaoCopyJobCondition
AND bJobs.Id = @JobUid
");
                }
                else
                {
                    // This block joins no managed server, and the copy-job token sits inside the
                    // parenthesised jobType condition, so the replacement at 886 must start with
                    // "AND" to stay valid SQL here.
                    sql.Append(@"
UNION
SELECT DISTINCT bJobs.id AS jobUid,
    ja.result AS result_int,
    ja.state AS state_int
FROM BackupSessionJobView AS bJobs
INNER JOIN BackupSessionView AS ja ON bJobs.id = ja.id and ja.result IS NULL AND ja.isComplete = 0
INNER JOIN LicensedDomainsView domain ON '00000000-0000-0000-0000-000000000000' = domain.DomainUid
WHERE (bJobs.jobType = 2 @VaoCopyJobCondition)
AND bJobs.Id = @JobUid
");
                }

                // Enumerated lazily; Any() only tests for at least one V12 or V11 id.
                var legacyAndendpointServerIds = sqlDataAccessService.V12ServerIds.Concat(sqlDataAccessService.V11ServerIds);
                // Unlike the GetVbrBackupJobsAsync version, the replacement starts with "AND" and
                // ends without one, to fit the "jobType = 2 @VaoCopyJobCondition" spot.
                if (legacyAndendpointServerIds.Any())
                {
                    // For VAO V12- copy jobs don't have stats
                    sql.Replace("@VaoCopyJobCondition", "AND NOT(ja.state = 8 or ja.state = 5 or ja.state = 4) and NOT(mAgent.ServerVersion LIKE '12.%' AND mAgent.Platform = 6) and NOT(jobType = 4 and (ja.state = 8 or ja.state IS NULL) ) and NOT(bs.sessionTypeName = 'ImmutableBackupCopy')");
                }
                else
                {
                    // Blanking the token leaves "jobType = 2" as the whole condition.
                    sql.Replace("@VaoCopyJobCondition", string.Empty);
                }

                // Same server-filter substitution as in the other methods. Replace touches every
                // occurrence of the token.
                if (vServerIds.Length == 0)
                {
                    sql.Replace("@ServersWhereCondition", string.Empty);
                }
                else
                {
                    // Placeholder names follow the array index, so the parameter loop at 909 must
                    // iterate in the same order.
                    var serverIdsSql = string.Join(",", vServerIds.Select((_, index) => $"@ServerId{index}"));
                    sql.Replace("@ServersWhereCondition", $"AND bs.ServerId IN ({serverIdsSql})");
                }

                // Collects one entry per returned row, before grouping.
                var jobDataReport = new List<VbrBackupJobDataReport>();

                // Created after all text changes, because the command text is fixed from here on.
                using var cmd = cnt.CreateCommandWithText(sql.ToString());

                // A single JobUid parameter serves every "@JobUid" reference in all the UNION
                // branches.
                cmd.AddParameter("JobUid", jobUid);

                // Binds ServerId0..n-1 to the placeholders generated at 899.
                for (var index = 0; index < vServerIds.Length; index++)
                    cmd.AddParameter($"ServerId{index}", vServerIds[index]);

                // The reader stays open until the loop has read every row.
                using var dataReader = cmd.ExecuteReader();

                // Reads rows until the reader is exhausted. Zero rows leaves jobDataReport empty.
                while (dataReader.Read())
                {
                    // Ordinal 0 is read without a DBNull check, so a job id is expected on every
                    // row.
                    var jobUuid = dataReader.GetGuid(0);
                    // Result and state keep NULL as null rather than defaulting to 0, because the
                    // folding below treats null as "no value".
                    var resultInt = dataReader.IsDBNull(1) ? (int?)null : dataReader.GetInt32(1);
                    var stateInt = dataReader.IsDBNull(2) ? (int?)null : dataReader.GetInt32(2);

                    // Only the three selected columns are stored. Everything else on the report
                    // object stays at its default.
                    jobDataReport.Add(new VbrBackupJobDataReport
                    {
                        WorkerUid = jobUuid,
                        Result = resultInt,
                        State = stateInt,
                    });
                }

                // Group by job ID and filter duplicates to create VbrBackupJobInfo objects according to the legacy logic
                var sessionData = jobDataReport
                    .GroupBy(e => e.WorkerUid)
                    .Select(d =>
                    {
                        // For each row, State wins over Result when both are set. State 3 with
                        // Result 2 gives 3, and State null with Result 4 gives 4. Rows where both
                        // are null are dropped, and the HashSet removes repeated values.
                        var states = d
                            .Select(t =>
                            {
                                // The property pattern with var subpatterns matches any non-null
                                // t, so in effect it only checks t for null before reading both
                                // properties.
                                if (t is { State: var dbState, Result: var state })
                                {
                                    // State is checked first, so it takes priority over Result
                                    // whenever it is present.
                                    if (dbState is not null)
                                        return (int?)dbState;
                                    // Result is used only when State is null on that row.
                                    if (state is not null)
                                        return (int?)state;
                                }

                                // Reached when both values are null. The Where below then removes
                                // this entry.
                                return null;
                            })
                            .Where(es => es.HasValue)
                            .Select(e => e!.Value)
                            .ToHashSet();

                        // An anonymous object carries the job key, a deferred status function and
                        // a constant policyUid of 1.
                        return new
                        {
                            d.Key,
                            lastSessionStatus = new Func<int?>(() =>
                            {
                                // An empty set means no row supplied a state or a result. Only
                                // then are the first row's raw values inspected.
                                if (!states.Any())
                                {
                                    // Any of the states 2, 3, 4, 5, 7 or 8 on the first row maps
                                    // to 4.
                                    if (new HashSet<int?> { 2, 3, 4, 5, 7, 8 }.Contains(d.First().State))
                                        return 4;

                                    // Falls back to the first row's Result when its State did not
                                    // match the set above.
                                    var result = d.First().Result;
                                    if (result.HasValue)
                                    {
                                        // Maps result 2 to 1, 3 to 3, 4 to 2, and any other value
                                        // to 0.
                                        switch (result.Value)
                                        {
                                            case 2:
                                                return (int?)1;
                                            case 3:
                                                return (int?)3;
                                            case 4:
                                                return (int?)2;
                                            default:
                                                return 0;
                                        }
                                    }

                                    return 0;
                                }

                                // States and results share one set here. If any of 1, 2 or 3 is
                                // present, the answer is 2 if 2 is present, else 3 if 3 is
                                // present, else 1. For example, {1, 3, 5} gives 3 and {1, 5} gives
                                // 1.
                                if (states.Overlaps(new[] { 1, 2, 3 }))
                                {
                                    // The order of the Contains checks sets the priority: 2 beats
                                    // 3, and 3 beats 1.
                                    return states.Contains(2) ? 2 : states.Contains(3) ? 3 : 1;
                                }

                                // Reached only when none of 1, 2 or 3 appears. For example, {4, 5}
                                // gives 5, {4, 9} gives 4, and {7, 9} falls through to 0.
                                if (states.Overlaps(new[] { 4, 5 }))
                                {
                                    // 5 takes priority over 4 when both are present.
                                    var lastSessionEntryIfStoppedOrWarning = states.Contains(5) ? 5 : 4;
                                    return lastSessionEntryIfStoppedOrWarning;
                                }

                                // Unknown value
                                return 0;
                            }),
                            policyUid = 1
                        };
                    }).ToList();

                // The DTO is filled with exactly one job status below.
                var res = new BackupJobSessionLightDto();

                // More than one group only triggers a log entry; processing still continues with
                // the first group.
                if (sessionData.Count > 1)
                {
                    // SetCaller is chained on the new LogEvent before it is handed to the shared
                    // logger instance.
                    Logger.Instance.Log(new LogEvent
                    {
                        Message = $"Too many sessions with the ID '{jobUid}'. Log Analyzer is required."
                    }.SetCaller());
                }

                // First throws when no rows were read, and that exception is then logged by the
                // catch below.
                var tuple = sessionData.First();
                // The status function is invoked only here, once, for the chosen group.
                var lastSessionStatus = tuple.lastSessionStatus();

                // A null status becomes 0 before the cast to VbrJobState. The integer cast
                // performs no range check on the enum.
                var jobStatus = new BackupJobStatusLight
                {
                    State = (VbrJobState)(lastSessionStatus ?? 0),
                    WorkerUid = tuple.Key,
                    PolicyUid = tuple.policyUid,
                };

                // JobStatuses always holds a single entry on this path.
                res.JobStatuses = [jobStatus];

                // This becomes the awaited result of UseSqlConnectionAsync and is returned by the
                // try block.
                return res;
            });
        }
        catch (Exception e)
        {
            // Builds the log event from the exception; the caller and the message are set
            // explicitly on the next two lines.
            var logEvent = LogEvent.FromException(e);
            logEvent.Caller = LogEvent.ExtractCaller();
            logEvent.Message = e.Message;
            // The exception is logged and not rethrown, so callers see only the null return below.
            Logger.Instance.Log(logEvent);
        }

        // Reached only when the try block threw, so callers have to handle a null result despite
        // the non-nullable return type.
        return null;
    }
}
