/*
 * Two lookups keyed by a virtual machine uid, each returning one sorted, filtered page. Both
 * methods follow the same steps on a fresh ReporterDbContext: create a dynamic table, fill it
 * through a procedure that takes the uid as @VmUid, then run a LINQ query and page it with the
 * caller's SortAndFindQuery. An empty page raises ObjectNotFoundException. The dynamic table is
 * dropped in a finally block, so it is removed whether the query succeeds or throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Manager for business protected data (virtual machines) logic.
    /// </summary>
    public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
    {
        /// <summary>
        /// Get protected vm by vm's backup in virtual machine backup server database id.
        /// </summary>
        /// <param name="vmUidInVbr">vm's backup in virtual machine backup server database id</param>
        /// <param name="query">query</param>
        /// <returns>protected virtual machine</returns>
        public async Task<IPage<ProtectedVmInfo2, object>> GetProtectedVmByVmUIdInBackupServerAsync(Guid vmUidInVbr, SortAndFindQuery query)
        {
            // A new Guid for each call gives this call its own dynamic context id for the dynamic
            // tables created below.
            await using var context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
            try
            {
                // The table must exist before the fill procedure runs, so these two awaits keep
                // this order.
                await context.CreateDynamicTableAsync<DynamicProtectedVmEntity>();
                // The Guid goes to the procedure as a string parameter (DbType.String), not as a
                // uniqueidentifier.
                await context.FillDynamicTableAsync<DynamicProtectedVmEntity>(
                    new ProcedureParameter("@VmUid", DbType.String, vmUidInVbr));

                // This projection is only composed into the query below and is not run on its own,
                // so the join is translated together with the main query.
                var jobs = context.BpJob.AsNoTracking()
                    .Select(j => new { jobUid = j.Uid, jobName = j.Name });

                // The into/DefaultIfEmpty pair makes a left join, so a VM with no matching job is
                // still returned with a null JobName. Only VMs whose backup server
                // LicenseBehaviour is in VmsOnlyLicenseSet are kept.
                var res = await (from protectedVm in context.ProtectedVmEntities
                            .AsNoTracking()
                            .Include(it => it.IpAddresses)
                            .Include(it => it.BpBackupServer)
                            .ThenInclude(it => it.BackupServerAsEntity)
                            .Where(it => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                        join job in jobs
                            on protectedVm.JobUid
                            equals job.jobUid
                            into joinJob
                        from job in joinJob.DefaultIfEmpty()
                        select new ProtectedVmInfo2
                        {
                            // A null Platform becomes 0 before the cast to VmPlatform2.
                            VmId = protectedVm.VmId,
                            VmUidInVbr = protectedVm.VmUidInVbr,
                            VmIdInHypervisor = protectedVm.VmIdInHypervisor,
                            Name = protectedVm.Name,
                            Platform = (VmPlatform2)(protectedVm.Platform ?? 0),
                            ParentHostName = protectedVm.HostName,
                            IpAddresses = protectedVm.IpAddresses.Select(it => it.IpAddress),
                            BackupServerId = protectedVm.BackupServerId,
                            UsedSourceSizeBytes = protectedVm.UsedSourceSizeBytes,
                            ProvisionedSourceSizeBytes = protectedVm.ProvisionedSourceSizeBytes,
                            LastProtectedDate = protectedVm.LastProtectedDate,
                            JobUid = protectedVm.JobUid,
                            BackupServerName = protectedVm.BpBackupServer.BackupServerAsEntity.Name,
                            JobName = job.jobName
                        })
                    .ToPageWithSelectAsync<ProtectedVmInfo2>(query);

                // The check looks at the returned page's items, so a page with no items throws,
                // even when the query itself has rows.
                if (!res.Items.Any())
                {
                    throw new ObjectNotFoundException(typeof(ProtectedVmInfo2), vmUidInVbr);
                }
                return res;
            }
            finally
            {
                // This runs on success and on the not-found exception, and before the await using
                // disposes the context at the end of the method.
                await context.DropDynamicTableAsync<DynamicProtectedVmEntity>();
            }
        }

        /// <summary>
        /// Get vms related with <paramref name="virtualMachineUid"/>.
        /// </summary>
        /// <param name="virtualMachineUid">vm uid</param>
        /// <param name="query">query</param>
        /// <returns>vm related items</returns>
        public async Task<IPage<ProtectedVmBackupInfo2, object>> GetProtectedVmBackupByVmUIdInBackupServerAsync(Guid virtualMachineUid, SortAndFindQuery query)
        {
            await using var context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
            try
            {
                await context.CreateDynamicTableAsync<DynamicProtectedVmRelateVmBackupsEntity>();
                await context.FillDynamicTableAsync<DynamicProtectedVmRelateVmBackupsEntity>(
                    new ProcedureParameter("@VmUid", DbType.String, virtualMachineUid));

                // An inner join, so only VMs whose VmUidInVbr matches a
                // ProtectedVmRelateVmBackupUid row in the filled dynamic table are returned.
                var res = await (
                    from vmEntity in context.ProtectedVmEntities
                    join dynamicVmEntity in context.DynamicProtectedVmRelateBackupsEntities
                        on vmEntity.VmUidInVbr
                        equals dynamicVmEntity.ProtectedVmRelateVmBackupUid
                    select new ProtectedVmBackupInfo2
                    {
                        // Uid, not VmId, identifies each row here, and no job, IP or size data is
                        // loaded.
                        Uid = vmEntity.Uid,
                        VmUidInVbr = vmEntity.VmUidInVbr,
                        Name = vmEntity.Name,
                        Platform = (VmPlatform2)(vmEntity.Platform ?? 0),
                        ParentHostName = vmEntity.HostName,
                        BackupServerId = vmEntity.BackupServerId
                    }
                ).ToPageForFakeContextAsync<ProtectedVmBackupInfo2>(query);

                if (!res.Items.Any())
                {
                    // The exception names the ProtectedVm type with the requested uid.
                    throw new ObjectNotFoundException(typeof(ProtectedVm), virtualMachineUid);
                }
                return res;
            }
            finally
            {
                // Drops the same dynamic table type that was created at the start of this method,
                // so the two calls must stay paired.
                await context.DropDynamicTableAsync<DynamicProtectedVmRelateVmBackupsEntity>();
            }
        }
    }
}
