/*
 * Reports the latest live session's failure and warning text and its status figures for a set of
 * backup jobs, keyed by job Uid. Each method reads jobs with no DeleteTime whose Uid is in the
 * given list, without tracking. For each job it takes the non-deleted session with the latest
 * StartTime. Message text is split into lines on CRLF by ParseDetails or inline.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
	/// <summary>
	/// Returns each matching job's lines, with failure lines before warning lines, from the
	/// session's BpJobSessionFailsInfo.
	/// </summary>
	public async Task<Dictionary<Guid, IEnumerable<string>>> GetDetailsForMultipleBackupJobsAsync(IEnumerable<Guid> jobUids, ReporterDbContext context)
	{
		var failuresParsed = await context.BpJob
			.AsNoTracking()
			.Include(j => j.BpJobSessions)
			.ThenInclude(js => js.BpJobSessionFailsInfo)
			.Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
			.Select(j => new
			{
				jobUid = j.Uid,
				rawFailures = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault()
					!.BpJobSessionFailsInfo
					!.Failures,
				rawWarnings = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault()
					!.BpJobSessionFailsInfo
					!.Warnings
			})
			.ToArrayAsync();

		// A job whose message is null gets no lines for it from ParseDetails, so a job with
		// neither message maps to an empty sequence.
		return failuresParsed.ToDictionary(kv => kv.jobUid, kv => ParseDetails(kv.rawFailures).Concat(ParseDetails(kv.rawWarnings)));
	}

	/// <summary>
	/// Reads the session's BpJobLastFinishedResult.FailureMessage instead of the fails info.
	/// </summary>
	public async Task<Dictionary<Guid, IEnumerable<string>>> GetFailureDetailsForMultipleBackupJobsAsync(IEnumerable<Guid> jobUids, ReporterDbContext context)
	{
		var failuresParsed = await context.BpJob
			.AsNoTracking()
			.Include(j => j.BpJobSessions)
			.ThenInclude(js => js.BpJobLastFinishedResult)
			.Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
			.Select(j => new
			{
				jobUid = j.Uid,
				rawFailures = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault()
					!.BpJobLastFinishedResult
					!.FailureMessage
			})
			.ToArrayAsync();

		// Jobs with a null message are left out of the result. Duplicate lines collapse, so
		// "A\r\nA\r\nB" yields A and B.
		return failuresParsed.Where(kv => kv.rawFailures != null)
			.ToDictionary(kv => kv.jobUid, kv => kv.rawFailures!.Split("\r\n").ToHashSet().AsEnumerable());
	}

	/// <summary>
	/// Runs two queries: one for the session's data size, one for the session Uid and failure and
	/// warning totals, joined by job Uid.
	/// </summary>
	public async Task<Dictionary<Guid, BackupJobStatus>> GetStatusForMultipleBackupJobsAsync(IEnumerable<Guid> jobUids, ReporterDbContext context)
	{
		// The ternary yields a null size when the job has no live session.
		var jobSessionData = await context.BpJob
			.AsNoTracking()
			.Include(j => j.BpJobSessions)
			.ThenInclude(bjs => bjs.BpJobTotalStats)
			.Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
			.Select(j => new
			{
				jobUid = j.Uid,
				totalSize = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault() == null
					? default(int?)
					: j.BpJobSessions
						.Where(js => js.DeleteTime == null)
						.OrderBy(js => js.StartTime)
						.LastOrDefault()
						!.BpJobTotalStats
						!.DataSize,
			})
			.ToArrayAsync();

		// FailuresTotal and WarningsTotal fall back to their default when there is no live
		// session. TotalSize becomes 0 when the first query has no size for the job.
		return await context.BpJob.Include(bj => bj.BpJobSessions)
			.AsNoTracking()
			.Where(j => jobUids.Contains(j.Uid)
						&& j.DeleteTime == null)
			.Select(j => new
			{
				jobUid = j.Uid,
				lastSessionUid = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault() == null
					? default(Guid?)
					: j.BpJobSessions
						.Where(js => js.DeleteTime == null)
						.OrderBy(js => js.StartTime)
						.LastOrDefault()
						!.Uid,
				failuresTotal = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault() == null
					? default
					: j.BpJobSessions
						.Where(js => js.DeleteTime == null)
						.OrderBy(js => js.StartTime)
						.LastOrDefault()
						!.BpJobSessionFailsInfo!.FailuresTotal,
				warningsTotal = j.BpJobSessions
					.Where(js => js.DeleteTime == null)
					.OrderBy(js => js.StartTime)
					.LastOrDefault() == null
					? default
					: j.BpJobSessions
						.Where(js => js.DeleteTime == null)
						.OrderBy(js => js.StartTime)
						.LastOrDefault()
						!.BpJobSessionFailsInfo!.WarningsTotal,
			})
			.ToDictionaryAsync(arg => arg.jobUid,
				arg => new BackupJobStatus
				{
					FailuresCount = arg.failuresTotal,
					WarningsCount = arg.warningsTotal,
					TotalSize = jobSessionData.SingleOrDefault(jd => jd.jobUid == arg.jobUid)?.totalSize ?? 0,
					LastSessionUid = arg.lastSessionUid
				});
	}

	/// <summary>
	/// Null gives an empty array. Only CRLF splits, so a lone "\n" stays inside a line.
	/// </summary>
	private static string[] ParseDetails(string? details)
	{
		return details is null ? Array.Empty<string>() : details.Split("\r\n");
	}
}
