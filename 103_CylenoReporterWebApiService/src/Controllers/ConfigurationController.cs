/*
 * Serves the web client's configuration endpoints, each passing through to the injected services,
 * ReporterSettings and the audit store. The main GET combines the caller's identity, login
 * history, license, banner, time-zone and profile data into one AppConfiguration. The anonymous
 * common endpoint exposes only the enabled login methods and banners. Other actions read or change
 * SSRS settings, the license cache, user profile flags and login-session limits. Session changes
 * are audited as old/new pairs and can trigger a refresh-token lifetime recalculation.
 * GetServerTimeZoneId supplies the IANA server zone that the main GET falls back to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.Shared.Infos.Ssrs;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Every action needs an authenticated caller because of the class-level Authorize, except
/// GetCommonConfiguration, which overrides it with AllowAnonymous; per-action AllowRoles and
/// AllowLicense lists narrow access further.
/// </summary>
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
[Authorize]
[Route("configuration")]
[Produces("application/json")]
[Consumes("application/json")]
public class ConfigurationController(
    ILicenseInformationService licenseService,
    ISsrsSettingsManager ssrsSettingsManager,
    IWebApiAccessManager accessManager,
    ICollectingManager collectingManager,
    IReportViewLinkManager reportViewLinkManager,
    IReporterWebService reporterWebService,
    IReporterConfiguration reporterConfig,
    IAuditService auditService,
    IAccessTokenProvider tokenProvider,
    IUserProfileService userProfileService) : BaseController
{
    /// <summary>
    /// Returns system configuration
    /// </summary>
    /// <returns>System configuration</returns>
    [HttpGet]
    [Route("")]
    [IgnoreSignature]
    [IgnoreLockAccess]
    [AllowWithoutSync]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Auditor, AccessTokenRole.Operator,
        AccessTokenRole.ReportViewOnlyAccess, AccessTokenRole.ReportViewOnlyAccessUser,AccessTokenRole.SelfServiceUser,
        AccessTokenRole.SsrsIntegration, AccessTokenRole.ApiPropertiesUser)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AppConfiguration))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> Get()
    {
        // The same identity object is returned to the client and its UserId drives both
        // login-history queries below.
        var userInfo = new CurrentUserInfo
        {
            UserId = UserId,
            Username = UserName,
            Role = UserRole
        };
        // The read is audited before any data is gathered, so it is recorded even if a later step
        // throws.
        auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Configuration settings have been retrieved");

        // The context is created on every call but only queried when last-logon tracking is on;
        // await using disposes it asynchronously when the method returns.
        await using var context = new ReporterDbContext();
        // Sorting successful logins newest first and skipping one returns the second newest, e.g.
        // successes at 10:00, 09:00, 08:00 give 09:00. DefaultIfEmpty on the nullable projection
        // makes FirstAsync yield null instead of throwing when the user has fewer than two
        // successes.
        var lastLogin = ReporterSettings.UserLastLogonTracking
            ? await context.AuditLogins.AsNoTracking()
                .Where(e => e.Status == EventStatus.Success && e.UserId == userInfo.UserId)
                .OrderByDescending(e => e.EventTime)
                .Select(e => (DateTimeOffset?)e.EventTime)
                .Skip(1)
                .Take(1)
                .DefaultIfEmpty()
                .FirstAsync(CancellationToken.None)
            : null;
        // Counts only failures later than that earlier success; with a nullable selector MaxAsync
        // returns null when none exist, and the query is skipped entirely when lastLogin is null,
        // including whenever tracking is off.
        DateTimeOffset? lastFailLogin = lastLogin is not null
            ? await context.AuditLogins.AsNoTracking()
                .Where(a => a.Status == EventStatus.Error && a.UserId == userInfo.UserId &&
                       a.EventTime > lastLogin)
                .MaxAsync(a => (DateTimeOffset?)a.EventTime)
            : null;

        var bannersSettings = await reporterConfig.GetBannersSettings();
        // Only this call and the profile lookups receive RequestCancel; the banner settings call
        // takes no token.
        var firstDayOfWeek = await reporterConfig.GetFirstDayOfWeek(RequestCancel);
        // Computed from the host's local zone on each request; see GetServerTimeZoneId.
        var serverTimeZoneId = GetServerTimeZoneId();

        var userProfileProperties =
            await userProfileService.GetUserProfileProperties(UserIdentity, RequestCancel);

        // A null or empty profile zone falls back to the server zone, so TimeZoneId is set
        // whenever the server zone is.
        var userTimezoneIanaId = string.IsNullOrEmpty(userProfileProperties.TimeZoneId)
            ? serverTimeZoneId
            : userProfileProperties.TimeZoneId;

        // Date formats are fixed literals. NeedUserSync is the negation of permission readiness.
        // The session timeout depends on role: Administrators get UiAdminSessionTimeoutMinutes,
        // everyone else UiSessionTimeoutMinutes, and 0 is sent whenever Less1ToNull yields null.
        // ServerName comes from resolving the empty host name, which DNS treats as the local
        // machine.
        var result = new AppConfiguration
        {
            CurrentUser = userInfo,
            OperationMode = await licenseService.GetLicenseInfo(RequestCancel),
            Formats = new AppInfoFormats()
            {
                Date = "dd.MM.yyyy",
                DateTime = "dd.MM.yyyy G:i:s",
                Time = "G:i:s",
            },
            NeedUserSync = !await accessManager.IsUserPermissionsReady(UserSid),
            Infrastructures = await collectingManager.GetInstalledInfrastructures(RequestCancel),
            ReportViewerUri = reportViewLinkManager.GetReportViewerUri(),
            ServiceIsBusy = reporterWebService.Locker.IsLocked,
            MaximumReportBuilderReports = ReporterSettings.MaximumReportBuilderReports,
            MaximumCustomReportProperties = ReporterSettings.MaximumCustomReportProperties,
            UiSessionTimeoutMinutes = userInfo.Role == AccessTokenRole.Administrator
                ? ReporterSettings.UiAdminSessionTimeoutMinutes.Less1ToNull() ?? 0
                : ReporterSettings.UiSessionTimeoutMinutes.Less1ToNull() ?? 0,
            MaxUploadFileSizeBytes = ReporterSettings.MaxUploadFileSizeBytes,
            Version = reporterConfig.GetServiceVersion(),
            WhatsNewShown = userProfileProperties.WhatsNewShown,
            UiClassifiedMode = bannersSettings.EnableSensitiveContentBanner,
            UiClassifiedStripeText = bannersSettings.SensitiveContentBannerText,
            UiClassifiedStripeBackgroundColor = bannersSettings.SensitiveContentBannerColor,
            EnableUserLastLogonTracking = ReporterSettings.UserLastLogonTracking,
            LastUserLogon = lastLogin,
            LastUserFailLogon = lastFailLogin,
            FirstDayOfWeek = firstDayOfWeek,
            TimeZoneId = userTimezoneIanaId,
            ServerTimeZoneId = serverTimeZoneId,
            ServerName = (await Dns.GetHostEntryAsync(string.Empty)).HostName,
            UserContextId = await userProfileService.TryGetUserProfileContextId(UserIdentity, RequestCancel),
            DeployAgentWhenServerAdded = MonitorServiceSettings.DeployAgentWhenServerAdded,
            EnableSendingTelemetryData = await reporterConfig.IsEnabledSendingTelemetryData(RequestCancel)
        };

        return Ok(result);
    }

    /// <summary>
    /// Sets user's settings
    /// </summary>
    /// <param name="value">Request</param>
    [HttpPatch]
    [Route("")]
    [IgnoreSignature]
    [AllowWithoutSync]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Auditor, AccessTokenRole.Operator,
        AccessTokenRole.ReportViewOnlyAccess, AccessTokenRole.ReportViewOnlyAccessUser,AccessTokenRole.SelfServiceUser,
        AccessTokenRole.SsrsIntegration)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status204NoContent)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> Patch([FromBody] AppConfigurationPatch value)
    {
        // Each field is optional: null leaves that setting untouched, and both can be applied in
        // one request.
        if (value.WhatsNewShown.HasValue)
        {
            await userProfileService.SetWhatsNewShown(UserIdentity, value.WhatsNewShown.Value,
                RequestCancel);
        }

        // Unlike WhatsNewShown, this goes through reporterConfig rather than the caller's own
        // profile.
        if (value.EnableSendingTelemetryData.HasValue)
        {
            await reporterConfig.SetEnabledSendingTelemetryData(value.EnableSendingTelemetryData.Value, RequestCancel);
        }

        // 204 is returned even when the body sets neither field.
        return NoContent();
    }

    /// <summary>
    /// Returns general system configuration
    /// </summary>
    /// <returns>System configuration</returns>
    [HttpGet]
    [Route("common")]
    [IgnoreSignature]
    [IgnoreLockAccess]
    [AllowWithoutSync]
    [AllowAnonymous]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AppCommonConfiguration))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> GetCommonConfiguration()
    {
        // Each enabled login method contributes its flag and each disabled one contributes
        // NoneAuthentication, e.g. password and certificate on, Windows off gives
        // PasswordAuthentication | CertificateAuthentication | NoneAuthentication.
        var result = new AppCommonConfiguration
        {
            AuthenticationOptions = (ReporterSettings.EnablePasswordLogin ? AuthenticationFlags.PasswordAuthentication: AuthenticationFlags.NoneAuthentication)
                                    | (ReporterSettings.EnableWinLogin ? AuthenticationFlags.WindowsAuthentication: AuthenticationFlags.NoneAuthentication)
                                    | (ReporterSettings.EnableCertLogin ? AuthenticationFlags.CertificateAuthentication: AuthenticationFlags.NoneAuthentication),
            BannersSettigns = await reporterConfig.GetBannersSettings(),
        };

        // No user data is included, since the caller may be anonymous.
        return Ok(result);
    }

    /// <summary>
    /// Returns online license information
    /// </summary>
    /// <returns>License information</returns>
    [HttpGet]
    [Route("operationMode")]
    [IgnoreSignature]
    [AllowWithoutSync]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Auditor, AccessTokenRole.Operator,
        AccessTokenRole.ReportViewOnlyAccess, AccessTokenRole.SelfServiceUser, AccessTokenRole.ReportViewOnlyAccessUser,
        AccessTokenRole.SsrsIntegration, AccessTokenRole.ApiPropertiesUser)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(OperationModeInformation))]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> GetLicenseInfo()
    {
        // The license object is returned as-is; the main GET embeds the same call as
        // OperationMode.
        var result = await licenseService.GetLicenseInfo(RequestCancel);

        return Ok(result);
    }

    /// <summary>
    ///  Silently synchronize license
    /// </summary>
    [HttpPost]
    [Route("updateLicense")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Auditor, AccessTokenRole.ReportViewOnlyAccess)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success")]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> UpdateLicense()
    {
        // The call is hidden from the API explorer and returns 200 with no body once the
        // invalidation finishes.
        await licenseService.InvalidateCache();

        return Ok();
    }

    /// <summary>
    /// Returns SSRS settings
    /// </summary>
    /// <returns>SSRS Settings</returns>
    [HttpGet]
    [Route("ssrs")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Auditor, AccessTokenRole.ReportViewOnlyAccess,
        AccessTokenRole.ApiPropertiesUser)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SsrsSettingsInfo))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> GetSsrsSettings()
    {
        // Roles here are wider than for the write actions below, which are Administrator-only.
        var result = await ssrsSettingsManager.GetSsrsSettings();

        return Ok(result);
    }

    /// <summary>
    /// Checks SSRS connection
    /// </summary>
    /// <returns>Connection state</returns>
    [HttpPost]
    [Route("ssrs/check")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SsrsCheckingResultInfo))]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> CheckSsrsConnection([FromBody] SetSsrsSettingsInfo request)
    {
        // The submitted settings are passed straight to the manager for testing; this action does
        // not save them.
        var result = await ssrsSettingsManager.CheckSsrsConnection(request);

        // The check outcome is returned in the body with status 200.
        return Ok(result);
    }

    /// <summary>
    /// Post SSRS settings
    /// </summary>
    [HttpPost]
    [Route("ssrs")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success")]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> PostSsrsSettings([FromBody] SetSsrsSettingsRequest request)
    {
        // Disable takes precedence, and UpdateKey is ignored when it is set.
        if (request.Disable)
        {
            await ssrsSettingsManager.DisableSsrsSettings();
        }
        else
        {
            await ssrsSettingsManager.UpdateSsrsSettings(request.UpdateKey);
        }

        return Ok();
    }

    /// <summary>
    /// Restricted to ReportViewOnlyAccess and hidden from the API explorer; it returns the same
    /// readiness flag the main GET inverts into NeedUserSync.
    /// </summary>
    [HttpGet]
    [Route("usersyncready")]
    [IgnoreSignature]
    [AllowWithoutSync]
    [AllowRoles(AccessTokenRole.ReportViewOnlyAccess)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(bool))]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [SwaggerOperation(Tags = ["Tenants"])]
    public async Task<IActionResult> GetUserReady()
    {
        // The flag is looked up by the caller's SID, not by UserId.
        var result = await accessManager.IsUserPermissionsReady(UserSid);

        return Ok(result);
    }

    /// <summary>
    /// Returns login session settings
    /// </summary>
    [HttpGet]
    [Route("sessionsSettings")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ApiPropertiesUser)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(UsersSessionsSettingsInfo))]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public IActionResult GetSessionsSettings()
    {
        // The read is audited because these settings control session limits.
        auditService.ReportDataAccess(AuditSource.GetSource(),
            $"Login session settings have been retrieved");

        // Timeouts go through Less1ToNull and are sent as 0 when that yields null, matching the
        // main GET.
        return Ok(new UsersSessionsSettingsInfo
        {
            UiSessionTimeoutMinutes = ReporterSettings.UiSessionTimeoutMinutes.Less1ToNull() ?? 0,
            UiAdminSessionTimeoutMinutes = ReporterSettings.UiAdminSessionTimeoutMinutes.Less1ToNull() ?? 0,
            MaximumConcurrentSessionsPerUser = ReporterSettings.MaximumConcurrentSessionsPerUser,
            EnableUserLastLogonTracking = ReporterSettings.UserLastLogonTracking,
        });
    }

    /// <summary>
    /// Patches login sessions settings
    /// </summary>
    /// <param name="request">Edit request</param>
    [HttpPatch]
    [Route("sessionsSettings")]
    [AllowRoles(AccessTokenRole.Administrator)]
    [AllowLicense(LicenseType.NotDefined, LicenseType.Trial, LicenseType.Full)]
    [SwaggerResponse(StatusCodes.Status204NoContent)]
    [SwaggerResponse(StatusCodes.Status400BadRequest)]
    [SwaggerResponse(StatusCodes.Status403Forbidden)]
    [SwaggerOperation(Tags = ["Configuration"])]
    public async Task<IActionResult> PatchSessionSettings([FromBody] UsersSessionsSettingsInfo request)
    {
        // Collects old/new pairs for every setting supplied, for the single audit event below.
        var auditChanges = new AuditChangesCollection();

        // Only the two timeout settings set this; concurrent-session limits and logon tracking do
        // not affect refresh tokens.
        var invalidateRefreshTokens = false;
        // Each block records the change before assigning, because TrackSettingChange must read the
        // current value; swapping the two steps would log the new value as the old one.
        if (request.UiSessionTimeoutMinutes.HasValue)
        {
            auditChanges.TrackSettingChange(nameof(request.UiSessionTimeoutMinutes),
                ReporterSettings.UiSessionTimeoutMinutes, request.UiSessionTimeoutMinutes);
            invalidateRefreshTokens = true;
            ReporterSettings.UiSessionTimeoutMinutes = request.UiSessionTimeoutMinutes.Value;
        }

        if (request.UiAdminSessionTimeoutMinutes.HasValue)
        {
            auditChanges.TrackSettingChange(nameof(request.UiAdminSessionTimeoutMinutes),
                ReporterSettings.UiAdminSessionTimeoutMinutes, request.UiAdminSessionTimeoutMinutes);
            invalidateRefreshTokens = true;
            ReporterSettings.UiAdminSessionTimeoutMinutes = request.UiAdminSessionTimeoutMinutes.Value;
        }

        // A concurrent-session limit change is recorded and applied but does not set
        // invalidateRefreshTokens.
        if (request.MaximumConcurrentSessionsPerUser.HasValue)
        {
            auditChanges.TrackSettingChange(nameof(request.MaximumConcurrentSessionsPerUser),
                ReporterSettings.MaximumConcurrentSessionsPerUser, request.MaximumConcurrentSessionsPerUser);
            ReporterSettings.MaximumConcurrentSessionsPerUser = request.MaximumConcurrentSessionsPerUser.Value;
        }

        if (request.EnableUserLastLogonTracking.HasValue)
        {
            // This change is recorded under the settings name UserLastLogonTracking, while the
            // other three use the request field names.
            auditChanges.TrackSettingChange(nameof(ReporterSettings.UserLastLogonTracking),
                ReporterSettings.UserLastLogonTracking, request.EnableUserLastLogonTracking);
            // Turning tracking off makes the main GET skip both login-history queries and return
            // null for both logon times.
            ReporterSettings.UserLastLogonTracking = request.EnableUserLastLogonTracking.Value;
        }

        // Tags the audit event so session-setting changes can be told apart from other settings
        // changes.
        var additionalParams = new List<(string, string)>
        {
            ("type", "SessionSettings")
        };

        // Reported on every call, even when the request held no values and the change collection
        // is empty.
        auditService.ReportSettingsChange(AuditSource.GetSource(),
            $"Login session settings have been updated", auditChanges, additionalParams, null);

        // Runs after the new timeouts are assigned, so recalculation sees the updated values.
        if (invalidateRefreshTokens)
        {
            await tokenProvider.RecalculateRefreshTokensLifetimes();
        }

        return NoContent();
    }

    /// <summary>
    /// Produces an IANA zone id for the host; the main GET reports it as ServerTimeZoneId and uses
    /// it when the user's profile has no zone.
    /// </summary>
    internal static string GetServerTimeZoneId()
    {
        // The region helps choose among IANA zones that share one Windows id.
        var regionCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;

        // A failed conversion leaves ianaTimeZoneId null.
        var ianaTimeZoneId = TimeZoneInfo.TryConvertWindowsIdToIanaId(TimeZoneInfo.Local.Id, regionCode, out var name)
            ? name
            : null;

        // Falls back to a fixed-offset Etc id when conversion failed, or when the zone has no
        // daylight saving and the minutes part of its base offset is 0, e.g. UTC+03:00 (minutes 0)
        // falls back while UTC+05:30 keeps its converted id.
        if (ianaTimeZoneId is null ||
            (TimeZoneInfo.Local.SupportsDaylightSavingTime is false && TimeZoneInfo.Local.BaseUtcOffset.Minutes == 0))
        {
            // Uses the offset in effect right now, so a zone in daylight saving contributes its
            // shifted offset when conversion failed.
            var utcOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
            // Etc/GMT ids invert the sign, so UTC+3 gives offset -3 and "Etc/GMT-3", while UTC-5
            // gives "Etc/GMT+5". Only whole hours are kept, so a :30 or :45 part is dropped.
            var offset = -(utcOffset.Hours);
            // An offset of 0 takes the "+" branch and yields "Etc/GMT+0".
            var ianaTimeZoneIdByOffset = $"Etc/GMT{(offset >= 0 ? "+" : "-")}{Math.Abs(offset)}";

            return ianaTimeZoneIdByOffset;
        }

        return ianaTimeZoneId;
    }
}
