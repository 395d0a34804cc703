/*
 * Builds paged, sortable and searchable lists of protected VMs and of their replica restore
 * points, each call opening and disposing its own ReporterDbContext. The VM list needs a dynamic
 * table that is created, filled, queried and then dropped in a finally block, with that order
 * enforced inside one method. The restore point list reads repository state rows and flattens
 * their nested restore points into one row each. Both methods hand the final query to
 * ToPageWithSelectAsync, which applies the caller's SortAndFindQuery.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Proxy;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Dtos.PublicAPI.DynamicRest.Monitor.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Evaluator;
using Cyleno.Reporter.SortAndFind.Extensions;
using MelneRio.Reporter.DocGen;
using Cyleno.Reporter.Shared.Infos.PublicAPI.DocGen;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData;
using Cyleno.Reporter.Shared.Http;
using Cyleno.Reporter.DataFormatting;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
    {
        /// <summary>
        /// Returns one page of protected VMs. The dynamic table must be created and filled before
        /// ProtectedVmEntities is queried. The page is fully awaited inside the try block, so the
        /// results are loaded before the finally block drops the table.
        /// </summary>
        public async Task<IPage<ProtectedVmInfo2, object>> GetProtectedDataVms(SortAndFindQuery query)
        {
            // A fresh GUID on every call gives each call its own dynamic context id.
            var dynamicContextUid = Guid.NewGuid();
            await using var dbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);

            try
            {
                // The finally block also runs when create or fill throws, so the drop is attempted
                // even if the table was never made.
                await dbContext.CreateDynamicTableAsync<DynamicProtectedVmEntity>();
                await dbContext.FillDynamicTableAsync<DynamicProtectedVmEntity>();

                // Only the job uid and name are projected here. Nothing is run at this point; the
                // query is composed into the join below.
                var allJobs = dbContext.BpJob
                        .AsNoTracking()
                        .Select(j => new
                        {
                            jobUid = j.Uid,
                            jobName = j.Name
                        });

                // Only VMs whose backup server's LicenseBehaviour is in VmsOnlyLicenseSet are
                // kept. GroupJoin followed by SelectMany with DefaultIfEmpty acts as a left outer
                // join, so a VM with no matching job still gives one row, with JobName left null.
                // A null Platform is cast from 0.
                var page = await dbContext.ProtectedVmEntities
                    .AsNoTracking()
                    .Include(it => it.IpAddresses)
                    .Include(it => it.BpBackupServer)
                        .ThenInclude(it => it.BackupServerAsEntity)
                    .Where(it => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                    .GroupJoin(
                        allJobs,
                        outerKeySelector => outerKeySelector.JobUid,
                        innerKeySelector => innerKeySelector.jobUid,
                        (protectedVm, job) => new
                        {
                            protectedVm,
                            job
                        }
                    )
                    .SelectMany(
                        x => x.job.DefaultIfEmpty(),
                        (left, right) => new ProtectedVmInfo2
                        {
                            VmId = left.protectedVm.VmId,
                            VmUidInVbr = left.protectedVm.VmUidInVbr,
                            VmIdInHypervisor = left.protectedVm.VmIdInHypervisor,
                            Name = left.protectedVm.Name,
                            Platform = (VmPlatform2)(left.protectedVm.Platform ?? 0),
                            ParentHostName = left.protectedVm.HostName,
                            IpAddresses = left.protectedVm.IpAddresses.Select(it => it.IpAddress),
                            BackupServerId = left.protectedVm.BackupServerId,
                            UsedSourceSizeBytes = left.protectedVm.UsedSourceSizeBytes,
                            ProvisionedSourceSizeBytes = left.protectedVm.ProvisionedSourceSizeBytes,
                            LastProtectedDate = left.protectedVm.LastProtectedDate,
                            JobUid = left.protectedVm.JobUid,
                            BackupServerName = left.protectedVm.BpBackupServer.BackupServerAsEntity.Name,
                            JobName = right.jobName
                        })
                    .ToPageWithSelectAsync(query);

                return page;
            }
            finally
            {
                await dbContext.DropDynamicTableAsync<DynamicProtectedVmEntity>();
            }
        }

        /// <summary>
        /// Returns one page of replica restore points, one row per point, without using a dynamic
        /// table.
        /// </summary>
        public async Task<IPage<ProtectedVmReplicaRestorePointInfo, object>> GetProtectedDataVmReplicaRestorePoints(SortAndFindQuery query)
        {
            await using var dbContext = new ReporterDbContext();
            // The Where clause removes rows with no restore points, which the null-forgiving
            // operators below depend on. IsLinked is computed once per repository object and
            // copied to each of its points. For example, an object with 3 points and 1 associated
            // entity gives 3 rows, all with IsLinkedToBackup true.
            var page = await dbContext.ObjectInRepositoryStateEntities
                .Where(ovr
                    => ovr.PrimaryData != null
                    && ovr.PrimaryData.ReplicaRestorePoints != null
                    && ovr.PrimaryData.ReplicaRestorePoints.Length > 0)
                .Select(ovr => new
                {
                    ReplicaRestorePoints = ovr.PrimaryData!.ReplicaRestorePoints!,
                    IsLinked = ovr.AssociatedEntitiesList.Length > 0
                })
                .Select(it => it.ReplicaRestorePoints.Select(rrp => new ProtectedVmReplicaRestorePointInfo
                {
                    VmId = ((DynamicProtectedVmEntity)rrp.ReplHookup!.VmEntity).VmId,
                    IsLinkedToBackup = it.IsLinked,
                    IsMarkedAsLatest = rrp.IsLatest,
                    IsInconsistent = rrp.IsInconsistent,
                    IsPendingRestore = rrp.PendingRestore,
                    IsSourceInconsistent = rrp.IsSourceInconsistent,
                    JobUid = rrp.ReplHookup!.ReplicationJobUid!.Value,
                    CreationTimeUtc = rrp.ReplHookup.Timestamp
                }))
                .SelectMany(it => it) // Flatten
                .ToPageWithSelectAsync(query);

            return page;
        }
    }
}
