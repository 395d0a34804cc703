/*
 * Decides from the caller's role and the entity's owner, publish flag or visibility flags whether
 * an action on a report template, report, folder, dashboard or scheduled task is allowed. Each
 * check is a stateless expression built from the role-group helpers at the bottom, so calls can
 * come in any order. Administrator and Power pass every check except posting into, changing or
 * deleting folders. Most other roles need to own the entity, and a null visibility flag counts as
 * false.
 */
using MelneRio.Enums;

using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Tasks;

namespace Cyleno.Reporter.Permissions;

public static class PermissionChecker
{
    /// <summary>
    /// The conditional operator binds loosest, so Power, Restricted and ExtApplication always pass.
    /// Export passes only when Sidvisibility is true, and every other role fails.
    /// </summary>
    public static bool CanGetReportTemplate(UserPermissionContext user, ExtensionItem template) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted ||
        user.RoleType == AccessTokenRole.ExtApplication ? true : user.RoleType == AccessTokenRole.Export ? template.Sidvisibility ?? false : false;

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so a write role passes only for a report whose UserId
    /// matches its own Id.
    /// </summary>
    public static bool CanMoveReport(UserPermissionContext user, RsReport report) => IsPower(user.RoleType) || IsWrite(user.RoleType) && report.UserId == user.Id;

    public static bool CanCloneReport(UserPermissionContext user, RsReport report) => IsPower(user.RoleType) || IsWrite(user.RoleType) && report.UserId == user.Id ||
        user.RoleType == AccessTokenRole.Export && report.Publish;

    /// <summary>
    /// Export can preview its own reports. It can also preview others' published reports, but only
    /// when both the extension item and its module are visible; for example, Publish true with a
    /// null module Sidvisibility denies.
    /// </summary>
    public static bool CanPreviewReport(UserPermissionContext user, RsReport report) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted ||
        user.RoleType == AccessTokenRole.ExtApplication && report.UserId == user.Id || user.RoleType == AccessTokenRole.Export && report.UserId == user.Id ||
        (user.RoleType == AccessTokenRole.Export && report.Publish && (report.RsReportDefinition.ExtensionItem.Sidvisibility ?? false) && (report.RsReportDefinition.ExtensionItem.ExtensionModule.Sidvisibility ?? false));

    /// <summary>
    /// The role and condition combinations allowed here are the same as in CanPreviewReport, only
    /// grouped differently.
    /// </summary>
    public static bool CanGetReport(UserPermissionContext user, RsReport report) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted ||
        (user.RoleType == AccessTokenRole.Export && report.Publish && (report.RsReportDefinition.ExtensionItem.Sidvisibility ?? false) && (report.RsReportDefinition.ExtensionItem.ExtensionModule.Sidvisibility ?? false)) ||
        ((user.RoleType == AccessTokenRole.Export || user.RoleType == AccessTokenRole.ExtApplication) && report.UserId == user.Id);

    /// <summary>
    /// Export passes for a report that is published or its own; a published report needs no
    /// ownership or visibility check.
    /// </summary>
    public static bool CanAddReportTasks(UserPermissionContext user, RsReport report) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && report.Publish ||
        user.RoleType == AccessTokenRole.Export && report.UserId == user.Id;

    public static bool CanChangeReportTask(UserPermissionContext user, TaskContainerReporting task) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && task.UserId == user.Id;

    /// <summary>
    /// Power can post into any folder except one whose owner has an ExtApplication or
    /// ExtConfiguration role. Limited roles can post only into their own folders.
    /// </summary>
    public static bool CanPostInFolder(UserPermissionContext user, RsFolder folder) => IsPower(user.RoleType) && !IsExtApp(folder.User.RoleType) ||
        IsLimited(user.RoleType) && folder.UserId == user.Id;

    /// <summary>
    /// Power is refused only when the folder's owner has a limited role and the folder is a system
    /// folder. For example, an Export-owned folder with IsSystem true gives (!true || !true) =
    /// false.
    /// </summary>
    public static bool CanChangeFolder(UserPermissionContext user, RsFolder folder) => IsPower(user.RoleType) && (!IsLimited(folder.User.RoleType) || !folder.IsSystem) ||
        IsLimited(user.RoleType) && folder.UserId == user.Id && !folder.IsSystem;

    /// <summary>
    /// Uses the same rule as CanChangeFolder.
    /// </summary>
    public static bool CanDeleteFolder(UserPermissionContext user, RsFolder folder) => IsPower(user.RoleType) && (!IsLimited(folder.User.RoleType) || !folder.IsSystem) ||
        IsLimited(user.RoleType) && folder.UserId == user.Id && !folder.IsSystem;

    public static bool CanGetFolder(UserPermissionContext user, RsFolder folder) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted ||
        IsLimited(user.RoleType) && folder.UserId == user.Id;

    public static bool CanAddFolderTasks(UserPermissionContext user, RsFolder folder) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && folder.UserId == user.Id;

    public static bool CanChangeFolderTask(UserPermissionContext user, TaskContainerReportingFolder task) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && task.UserId == user.Id;

    /// <summary>
    /// PublicViewer needs a PublicAccess with a non-null AccessTokenId. ExtApplication and
    /// ExtConfiguration pass for any dashboard with an ExtApplicationId, which is not compared with
    /// the user.
    /// </summary>
    public static bool CanGetDashboard(UserPermissionContext user, Dashboard dashboard) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted ||
        user.RoleType == AccessTokenRole.Export && (dashboard.Publish || dashboard.UserId == user.Id) ||
        user.RoleType == AccessTokenRole.PublicViewer && dashboard.PublicAccess?.AccessTokenId is not null ||
        (user.RoleType is AccessTokenRole.ExtApplication or AccessTokenRole.ExtConfiguration && dashboard.ExtApplicationId is not null);

    /// <summary>
    /// ExtConfiguration is not a write role, so it cannot clone even its own dashboard.
    /// </summary>
    public static bool CanCloneDashboard(UserPermissionContext user, Dashboard dashboard) => IsPower(user.RoleType) || IsWrite(user.RoleType) && dashboard.UserId == user.Id;

    public static bool CanAddDashboardTasks(UserPermissionContext user, Dashboard dashboard) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && dashboard.UserId == user.Id;

    public static bool CanChangeDashboardTask(UserPermissionContext user, TaskContainerReportingDashboard task) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Export && task.UserId == user.Id;

    public static bool CanReportManagement(UserPermissionContext user) => IsPower(user.RoleType);

    public static bool CanSeeMyReportsFolder(UserPermissionContext user) => IsTrue(user);

    public static bool CanSeeUserReportsFolder(UserPermissionContext user) => IsPower(user.RoleType) || user.RoleType == AccessTokenRole.Restricted;

    /// <summary>
    /// Covers every role granted the My Reports folder; any role not listed here is refused.
    /// </summary>
    private static bool IsTrue(UserPermissionContext user) => user.RoleType is AccessTokenRole.Administrator or AccessTokenRole.Power or AccessTokenRole.Restricted or AccessTokenRole.Export or AccessTokenRole.ExtApplication;

    /// <summary>
    /// Unlike IsLimited, this group leaves out ExtConfiguration and includes Administrator and
    /// Power.
    /// </summary>
    private static bool IsWrite(AccessTokenRole roleType) => roleType is AccessTokenRole.Administrator or AccessTokenRole.Power or AccessTokenRole.Export or AccessTokenRole.ExtApplication;

    public static bool IsPower(AccessTokenRole roleType) => roleType is AccessTokenRole.Administrator or AccessTokenRole.Power;

    /// <summary>
    /// Roles that are limited to folders they own in the folder checks.
    /// </summary>
    public static bool IsLimited(AccessTokenRole roleType) => roleType is AccessTokenRole.Export or AccessTokenRole.ExtApplication or AccessTokenRole.ExtConfiguration;

    public static bool IsExtApp(AccessTokenRole roleType) => roleType is AccessTokenRole.ExtApplication or AccessTokenRole.ExtConfiguration;
}
