using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

/// <summary>
/// The checks that the public API managers run before a query on one object, so that an unknown id gives
/// ObjectNotFoundException (404) instead of an empty page. An object on a server whose licence behaviour the
/// lists leave out counts as missing, as in the lists themselves.
/// </summary>
public static class CheckOrThrowHelper
{
    /// <summary>
    /// Organizations, users, teams, sites and groups count only when their VBM server's licence
    /// behaviour is in VbmLicenseBehaviourHelper.LicenseSet. An existing object outside that set
    /// throws as missing.
    /// </summary>
    public static Task CheckOrganizationOrThrow(ReporterDbContext context, Guid organizationUid) =>
        ThrowIfNone<Vb365OrganizationInfo>(context.VbmOrganization.Where(o => o.Uid == organizationUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(o.VbmServer.LicenseBehaviour)), organizationUid);

    public static Task CheckUserOrThrow(ReporterDbContext context, Guid userUid) =>
        ThrowIfNone<Vb365ProtectedUserInfo>(context.VbmUser.Where(u => u.ObjectId == userUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(u.VbmServer.LicenseBehaviour)), userUid);

    public static Task CheckTeamOrThrow(ReporterDbContext context, Guid teamUid) =>
        ThrowIfNone<Vb365ProtectedTeamInfo>(context.VbmTeam.Where(t => t.ObjectId == teamUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(t.VbmServer.LicenseBehaviour)), teamUid);

    public static Task CheckSiteOrThrow(ReporterDbContext context, Guid siteUid) =>
        ThrowIfNone<Vb365ProtectedSiteInfo>(context.VbmSite.Where(s => s.ObjectId == siteUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(s.VbmServer.LicenseBehaviour)), siteUid);

    public static Task CheckGroupOrThrow(ReporterDbContext context, Guid groupUid) =>
        ThrowIfNone<Vb365ProtectedGroupInfo>(context.VbmGroup.Where(g => g.ObjectId == groupUid && VbmLicenseBehaviourHelper.LicenseSet.Contains(g.VbmServer.LicenseBehaviour)), groupUid);

    /// <summary>
    /// Cloud VMs are filtered instead by VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet, on the
    /// view row's own licence behaviour.
    /// </summary>
    public static Task CheckCloudVirtualMachineOrThrow(ReporterDbContext context, Guid cloudVirtualMachineUid) =>
        ThrowIfNone<ProtectedCloudVmInfo>(context.RestProtectedCloudVmView.Where(vm => vm.CloudVmUidInVbr == cloudVirtualMachineUid && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(vm.LicenseBehaviour)), cloudVirtualMachineUid);

    /// <summary>
    /// No licence filter applies here: any database backup row with that AppUid is enough to pass.
    /// </summary>
    public static Task CheckApplicationOrTrow(ReporterDbContext context, Guid applicationUidInVbr) =>
        ThrowIfNone<ProtectedApplicationInfo>(context.RestProtectedDataDatabaseBackups.Where(b => b.AppUid == applicationUidInVbr), applicationUidInVbr);

    /// <summary>
    /// Only existence is queried, so several matching rows pass just as one does. The exception
    /// carries the info type and the uid that was looked for.
    /// </summary>
    private static async Task ThrowIfNone<TInfo>(IQueryable<object> objects, Guid uid)
    {
        if (!await objects.AnyAsync())
        {
            throw new ObjectNotFoundException(typeof(TInfo), uid);
        }
    }
}
