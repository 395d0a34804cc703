/*
 * Reads application-aware VM backup jobs and their transaction-log backup jobs from the reporter
 * database and maps them into the info objects that the public API returns. Each method opens its
 * own non-tracking ReporterDbContext and disposes it before returning, so the methods share no
 * state and can be called in any order. The "active" methods keep only rows whose session matches
 * the context's last date and list the newest jobs first. The paged methods apply the permission
 * scope, search, sort and paging helpers, then read the total from the first returned row.
 * Transaction-log jobs take their name and status from the full backup job that has the matching
 * uid and session.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Entities;
using Cyleno.Reporter.Entities.Entities.Common;
using Cyleno.Reporter.Entities.Entities.Metering;
using Cyleno.Reporter.Service.Managers.RandomDataGeneration;
using Cyleno.Reporter.Shared.Constants;
using Cyleno.Reporter.Shared.Infos.PermissionsManagement;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.EfCore.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public class VbrJobsManager : IVbrJobsManager
{
	/// <summary>
	/// Application groups and their servers are eagerly loaded so the projection can nest them.
	/// ElementUid and VbrServerUid are unwrapped with !.Value, so every job in the last session is
	/// expected to have both set.
	/// </summary>
	public async ValueTask<List<ApplicationBackupJobInfo>> GetActiveApplicationBackupJobsAsync()
	{
		using var dbContext = new ReporterDbContext(useTracking: false);
		var jobs = await dbContext.VbrApplicationAwareVmBackupJobs
			.Include(j => j.ApplicationGroups)
			.ThenInclude(g => g.Servers)
			.Where(j => j.Session.At(dbContext.GetLastDate()))
			.OrderByDescending(x => x.CreationTimestamp)
			.Select(job => new ApplicationBackupJobInfo
			{
				Uid = job.Uid,
				ElementUid = job.ElementUid!.Value,
				VbrServerUid = job.VbrServerUid!.Value,
				Name = job.Name,
				ApplicationGroups = job.ApplicationGroups.Select(g => new JobApplicationGroupInfo
				{
					ApplicationType = g.ApplicationType,
					Servers = g.Servers.Select(s => new JobApplicationGroupServerInfo
						{ ObjectName = s.ObjectName, Type = s.Type }).ToList(), Uid = g.Uid
				}).ToList(),
				LatestRunStatus = job.LatestStatus,
			})
			.ToListAsync();

		return jobs;
	}
	/// <summary>
	/// Unlike the active list, this has no session filter and returns no application groups.
	/// Projecting before ApplySortAndPagination lets the sort mapping point Name and
	/// LatestRunStatus at fields of the anonymous row, with LatestRunStatus sorting on
	/// LatestStatus.Value.
	/// </summary>
	public async Task<IPage<ApplicationBackupJobInfo, object?>> GetApplicationBackupJobsAsync(SortAndFindQuery query)
	{
		using var dbContext = new ReporterDbContext(useTracking: false);

		var jobsQuery = dbContext.VbrApplicationAwareVmBackupJobs.WithPermissionsScope(dbContext, EntityType.Job).ApplySearch(query.FindBy)
			.Select(x => new
			{
				x.Uid,
				x.ElementUid,
				x.VbrServerUid,
				x.Name,
				x.LatestStatus,
				x.Session
			})
			.ApplySortAndPagination(query,
				new SortKeySelectorHelpersMapping<ApplicationBackupJobInfo>()
					.Add(x => x.Name, x => x.Name)
					.Add(x => x.LatestRunStatus, x => x.LatestStatus!.Value));

		// Each row from the paging helper pairs a Page item with a TotalCount. Flattening them
		// here keeps the count next to each item in a single query.
		var lastJobsInSession = jobsQuery.Select(x => new
		{
			x.Page.Uid,
			x.Page.ElementUid,
			x.Page.VbrServerUid,
			x.Page.Name,
			x.Page.LatestStatus,
			x.TotalCount,
		});

		var jobs = await lastJobsInSession
			.ToListAsync();

		// The total is read from the first row, and an empty page gives 0.
		return new SortByPage<ApplicationBackupJobInfo>
		{
			Items =
				jobs.Select(job => new ApplicationBackupJobInfo
				{
					Uid = job.Uid,
					ElementUid = job.ElementUid!.Value,
					VbrServerUid = job.VbrServerUid!.Value,
					Name = job.Name,
					LatestRunStatus = job.LatestStatus,
				}),
			TotalCount = jobs.FirstOrDefault() != null ? jobs.FirstOrDefault()!.TotalCount : 0
		};
	}
	/// <summary>
	/// The search and the permission scope run on the transaction-log rows before the join, so they
	/// filter on the transaction-log job's own fields.
	/// </summary>
	public async Task<IPage<ApplicationTransactionLogBackupJobInfo, object?>> GetApplicationTransactionLogBackupJobsAsync(SortAndFindQuery query)
	{
		using var dbContext = new ReporterDbContext(useTracking: false);

		// This is an inner join on the composite key of full job uid and session. A
		// transaction-log job pairs only with its full job from the same session, and a job with
		// no such match is dropped.
		var jobsQuery = dbContext.VbrApplicationTransactionLogBackupJobs
			.ApplySearch(query.FindBy)
			.WithPermissionsScope(dbContext, EntityType.Job)
			// Join with job info from VbrApplicationAwareVmBackupJobs to get Name, LatestStatus and ElementUid
			.Join(dbContext.VbrApplicationAwareVmBackupJobs, 
				tx => new { tx.FullBackupJobUid, tx.Session },
				fullJob => new { FullBackupJobUid = fullJob.Uid, fullJob.Session },
				(tx, fullJob) => new
				{
					JobUid = tx.Uid,
					ElementUid = fullJob.ElementUid,
					VbrServerUid = tx.VbrServerUid,
					Name = fullJob.Name,
					LatestStatus = fullJob.LatestStatus,
					tx.Session
				})
			.ApplySortAndPagination(query,
				new SortKeySelectorHelpersMapping<ApplicationTransactionLogBackupJobInfo>()
					.Add(x => x.Name!, x => x.Name)
					.Add(x => x.LatestRunStatus!, x => x.LatestStatus!.Value));

		// This flattens Page and TotalCount in the same way as the application-job page above.
		// Here the uid comes from the transaction-log job, while ElementUid comes from the full
		// job.
		var jobsInSession = jobsQuery.Select(x => new
		{
			x.Page.JobUid,
			x.Page.ElementUid,
			x.Page.VbrServerUid,
			x.Page.Name,
			x.Page.LatestStatus,
			x.TotalCount,
		});

		var jobs = await jobsInSession.ToListAsync();

		return new SortByPage<ApplicationTransactionLogBackupJobInfo>
		{
			Items = jobs.Select(job => new ApplicationTransactionLogBackupJobInfo
			{
				Uid = job.JobUid,
				ElementUid = job.ElementUid,
				VbrServerUid = job.VbrServerUid,
				Name = job.Name,
				LatestRunStatus = job.LatestStatus,
			}),
			TotalCount = jobs.FirstOrDefault() != null ? jobs.FirstOrDefault()!.TotalCount : 0
		};
	}

	/// <summary>
	/// This uses the same join as the paged method but applies no permission scope or search. It
	/// keeps only rows from the last-date session and orders them by the full job's
	/// CreationTimestamp.
	/// </summary>
	public async ValueTask<List<ApplicationTransactionLogBackupJobInfo>> GetActiveApplicationTransactionLogBackupJobsAsync()
	{
		using var dbContext = new ReporterDbContext(useTracking: false);
		
		var jobs = await dbContext.VbrApplicationTransactionLogBackupJobs
			.Join(dbContext.VbrApplicationAwareVmBackupJobs,
				tx => new { tx.FullBackupJobUid, tx.Session },
				fullJob => new { FullBackupJobUid = fullJob.Uid, fullJob.Session },
				(tx, fullJob) => new
				{
					JobUid = tx.Uid,
					ElementUid = fullJob.ElementUid,
					VbrServerUid = tx.VbrServerUid,
					Name = fullJob.Name,
					LatestStatus = fullJob.LatestStatus,
					fullJob.CreationTimestamp,
					tx.Session
				})
			.Where(x => x.Session.At(dbContext.GetLastDate()))
			.OrderByDescending(x => x.CreationTimestamp)
			.ToListAsync();

		// The join result is first loaded into memory, and only then mapped into info objects.
		return jobs
			.Select(x => new ApplicationTransactionLogBackupJobInfo
			{
				Uid = x.JobUid,
				ElementUid = x.ElementUid,
				VbrServerUid = x.VbrServerUid,
				Name = x.Name,
				LatestRunStatus = x.LatestStatus,
			})
			.ToList();
	}

	/// <summary>
	/// Lists the transaction-log jobs of one full backup job, selected by FullBackupJobUid. The
	/// list can be sorted by Name only. Repository names and the latest status come from two extra
	/// queries, both limited to the uids on the fetched page.
	/// </summary>
	public async Task<IPage<ApplicationTransactionLogBackupJobInfo2, object?>> GetActiveApplicationTransactionLogBackupJobsPageAsync(SortAndFindQuery query, Guid applicationJobUid)
	{
		await using var dbContext = new ReporterDbContext(useTracking: false);

		var jobsQuery = dbContext.VbrApplicationTransactionLogBackupJobs
			.WithPermissionsScope(dbContext, EntityType.Job)
			.Where(x => x.FullBackupJobUid == applicationJobUid)
			.ApplySearch(query.FindBy)
			.ApplySortAndPagination(query,
				new SortKeySelectorHelpersMapping<ApplicationTransactionLogBackupJobInfo2>()
					.Add(x => x.Name!, x => x.Name));

		var jobsInSession = jobsQuery.Select(x => new
		{
			x.Page.Uid,
			x.Page.VbrServerUid,
			x.Page.Name,
			x.Page.Session,
			x.TotalCount,
		});

		var jobs = await jobsInSession.ToListAsync();

		var jobUids = jobs.Select(x => x.Uid).ToList();
		// A job can be linked to several repositories, so the names are grouped by job uid. Two
		// names become "A, B", and a job with none shows "---".
		var repositoriesDict = await dbContext.Repositories
			.Where(r => r.Jobs.Any(j => jobUids.Contains(j.Uid)))
			.SelectMany(r => r.Jobs.Where(j => jobUids.Contains(j.Uid)).Select(j => new { JobUid = j.Uid, RepositoryName = r.Name }))
			.GroupBy(x => x.JobUid)
			.ToDictionaryAsync(g => g.Key, g => g.Select(x => x.RepositoryName));

		// This dictionary is keyed by Uid. ToDictionaryAsync throws if two rows share a uid.
		var vbrJobs = await dbContext.VbrJobs
			.Where(x => jobUids.Contains(x.Uid))
			.ToDictionaryAsync(x => x.Uid, x => new { x.LatestStatus });

		return new SortByPage<ApplicationTransactionLogBackupJobInfo2>
		{
			Items = jobs.Select(job =>
			{
				vbrJobs.TryGetValue(job.Uid, out var info);
				
				// A page row with no VbrJobs entry is filtered out. Items can then hold fewer
				// entries than the page, while TotalCount still counts those rows.
				if(info == null)
				{
					return null;
				}
					
				return new ApplicationTransactionLogBackupJobInfo2
				{
					Uid = job.Uid,
					VbrServerUid = job.VbrServerUid,
					Name = job.Name,
					LatestRunStatus = info.LatestStatus!.Value,
					Repository = repositoriesDict.TryGetValue(job.Uid, out var repositoryNames) ? string.Join(", ", repositoryNames) : "---",
				};
			}).Where(x => x is not null).Cast<ApplicationTransactionLogBackupJobInfo2>(),
			TotalCount = jobs.FirstOrDefault() != null ? jobs.FirstOrDefault()!.TotalCount : 0
		};
	}
}
