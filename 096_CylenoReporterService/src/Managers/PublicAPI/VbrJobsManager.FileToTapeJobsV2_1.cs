/*
 * Builds a sortable, pageable list of file-to-tape backup jobs for the public API as part of the
 * partial VbrJobsManager class. A first query collects the UIDs of non-deleted FileTapeBackup jobs
 * on backup servers whose license behaviour is in NonVmsOnlyLicenseSet. Those UIDs go to
 * GetJobStatusesAsync. A second query projects each selected job, with its sessions and session
 * tasks, into a FileToTapeJobInfo carrying its status and run statistics. The caller's query is
 * applied when that projection is turned into a page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.Execution;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Cyleno.Reporter.AppSettings.FilesAccess;
using Cyleno.Reporter.Base.Consts;
using Cyleno.Reporter.Base.Extensions;
using Cyleno.Reporter.Base.Settings.FilesAccess;
using Cyleno.Reporter.ConfigurationModel.Options;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.Editions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Catalog.BpCatalog;
using Cyleno.Reporter.Entities.Monitor.Catalog.BpCatalog.Tape;
using Cyleno.Reporter.Entities.Monitor.Catalog.FlrCatalog;
using Cyleno.Reporter.Entities.Monitor.Catalog.GuestFS;
using Cyleno.Reporter.Entities.Monitor.Catalog.VbrCatalog;
using Cyleno.Reporter.Entities.Monitor.Folders;
using Cyleno.Reporter.Entities.Monitor.Infrastructure;
using Cyleno.Reporter.Entities.Monitor.Infrastructure.Enums;
using Cyleno.Reporter.Entities.Monitor.PBCloud;
using Cyleno.Reporter.Entities.Monitor.Tenants;
using Cyleno.Reporter.Entities.Normalization;
using Cyleno.Reporter.Entities.Processors;
using Cyleno.Reporter.Entities.Processors.Data.TapeData;
using Cyleno.Reporter.Entities.Reports;
using Cyleno.Reporter.Entities.Reports.Monitor.Backup.JobSessionQueries;
using Cyleno.Reporter.Entities.Resources;
using Cyleno.Reporter.Entities.Settings.Extended;
using Cyleno.Reporter.Entities.Settings.Extended.Recipe;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Entities.Calderex;
using Cyleno.Reporter.GrpcShared.Services.SessionLogReader;
using Cyleno.Reporter.ReportProcessing.Core.ProcessedData;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Tasks.Models;
using Cyleno.Reporter.Tenants;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        /// <summary>
        /// The optional query is passed unchanged to ToPageWithSelectAsync, which applies it to the
        /// projected FileToTapeJobInfo rows rather than to the BpJob entities.
        /// </summary>
        public async Task<IPage<FileToTapeJobInfo, object>> GetFileToTapeJobsAsync(SortAndFindQuery query = null)
        {
            // The context is disposed when the method returns, so the deferred jobsData query must
            // be awaited inside this method, as it is at the return.
            await using var context = new ReporterDbContext
            {
            };

            // First, let's get the job UIDs to check status
            var jobUids = await context.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == (int)MelneRio.Proto.BpJobType.FileTapeBackup)
                .Select(job => job.Uid)
                .ToArrayAsync();

            // Get job statuses using the existing method
            var jobStatuses = await GetJobStatusesAsync(context, jobUids);

            // Nothing runs here; this only builds a query that is executed at the return. The
            // jobStatuses lookup is captured into the projection, and any UID missing from it is
            // reported as Unknown. LastRun and the last-run duration both come from the session
            // with the latest StartTime. The duration is left null while the job's status is
            // Running, so a run still in progress is not reported as finished.
            // LastTransferredDataBytes sums Transferred over the tasks of that newest session
            // only. For example, if the newest session's tasks moved 100 and 50 bytes, the value
            // is 150, whatever older sessions transferred.
            var jobsData = context.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Include(job => job.BpJobSessions)
                    .ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid))
                .Select(job => new FileToTapeJobInfo
                {
                    FileToTapeJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,

                    // Basic job information
                    Name = job.Name,
                    Description = job.Description,
                    LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                    LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                        ? null
                        : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                    AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                    LastTransferredDataBytes = job.BpJobSessions.Select(s => new 
                        { 
                            s.StartTime, 
                            TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) 
                        })
                        .OrderByDescending(s => s.StartTime)
                        .First()
                        .TransferedData,
                });

            // Awaiting here runs the projection against the database, with the caller's sort,
            // filter and paging applied, while the context is still open.
            return await jobsData.ToPageWithSelectAsync(query);
        }
    }
}
