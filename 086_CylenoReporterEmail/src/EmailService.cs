/*
 * Sends report email through either an SMTP sender or an OAuth mail adapter, both built around one
 * shared network-security policy, and manages the stored mail-server records and the single
 * mail-settings row. Sending loads the settings, resolves the selected server and dispatches on
 * its kind. If the server certificate is untrusted and the server carries the auto-accept-once
 * flag, the certificate is trusted and the send is retried once. Sign-in has two steps: a Start
 * call tests the connection and caches a request record keyed by lowercase id, the OAuth callback
 * fills in the result and signals it, and the Wait call blocks on that signal until expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using GrpcEmailServiceProto;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;

using Serilog;

using MelneRio.Enums;
using EmailServerKind = MelneRio.Enums.EmailServerKind;
using MelneRio.NetSec;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Email.MailServiceUtilities;
using Cyleno.Reporter.Email.Smtp;
using Cyleno.Reporter.Email.Utilities;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;

using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Email;

/// <summary>
/// Implements both the sending and the settings-management interfaces, and owns the two senders
/// that Dispose and DisposeAsync release.
/// </summary>
public class EmailService : IEmailService, IEmailServiceSettings, IDisposable, IAsyncDisposable
{
    /// <summary>
    /// One instance is shared by both senders and by the certificate handling in the private
    /// SendAsync, so a certificate trusted or cached here applies to SMTP and OAuth sends alike.
    /// </summary>
    private readonly INetSecPolicy _netSecPolicy;
    private readonly MailServiceAdapter _oauthMailService;
    private readonly MailKitEmailService _smptMailServce;
    private readonly IAuditService _auditService;
    private readonly IAlarmManager _alarmManager;
    private readonly IMonitorAccessor _monitorAccessor;
    /// <summary>
    /// Holds SignInRequestInfo records keyed by lowercase request id, each with
    /// EmailConstants.SignInExpirationTime as its expiration, so a Wait or Save call made after
    /// that time throws EmailSignInRequestNotFound.
    /// </summary>
    private readonly MemoryCache _signInRequestsCache = new(new MemoryCacheOptions());
    /// <summary>
    /// Static, so the cleanup throttle in GetOrCreateEmailSettings is shared by every EmailService
    /// instance in the process; null means the cleanup has not run yet.
    /// </summary>
    private static DateTimeOffset? _lastCheckForUnusedServers;

    public EmailService(IAuditService auditService, IAlarmManager alarmManager, IMonitorAccessor monitorAccessor)
    {
        // The settings values are copied into the policy once, when the service is constructed;
        // the casts map the stored numbers directly onto the .NET SslProtocols and
        // X509RevocationMode enums.
        _netSecPolicy = new NetSecPolicy()
        {
            UseSystemWebProxy = SelvoVio.CommonSettings.UseSystemWebProxy,
            SslProtocols = (System.Security.Authentication.SslProtocols)SelvoVio.CommonSettings.SslProtocols,
            IgnoreSslErrors = SelvoVio.CommonSettings.IgnoreSslErrors,
            IgnoreCylenoSslErrors = SelvoVio.CommonSettings.IgnoreCylenoSslErrors,
            SslRevocationMode = (System.Security.Cryptography.X509Certificates.X509RevocationMode)SelvoVio.CommonSettings.SslRevocationMode,
            CylenoSslRevocationMode = (System.Security.Cryptography.X509Certificates.X509RevocationMode)SelvoVio.CommonSettings.CylenoSslRevocationMode
        };
        // Both senders receive the same logger and the same policy instance.
        _oauthMailService = new MailServiceAdapter(Log, _netSecPolicy);
        _smptMailServce = new MailKitEmailService(Log, _netSecPolicy);
        _auditService = auditService;
        _alarmManager = alarmManager;
        _monitorAccessor = monitorAccessor;
    }

    private ILogger Log { get; } = LogProvider.GetLogger();

    /// <summary>
    /// Sends one message through the currently selected server. Missing settings, disabled
    /// notifications or no usable server throw EmailInvalidConfigurationException. A send failure
    /// is logged, audited and raised as an alarm, then rethrown.
    /// </summary>
    public async Task SendAsync(EmailMessage emailMessage, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation($"Sending email '{emailMessage.Subject}' to [{emailMessage.To}]");
        await using ReporterDbContext context = new();
        (DbEmailSettingsServer mailServer, DbEmailSettings rs) = await GetOrCreateEmailSettings(cancel);
        if (rs == null)
        {
            throw new EmailInvalidConfigurationException();
        }

        // A null server covers two cases: no kind is selected, so GetSelectedServerId returns
        // null, or the selected id has no stored row.
        if (!rs.EnableEmailNotifications || mailServer == null || mailServer.ServerType == EmailServerKind.UnknownServer)
        {
            logOp.FinishOperationText = "Unable to send email: Email notifications disabled";
            // The disabled alarm is reported before throwing, so the failure also shows up as an
            // alarm and not only to the caller.
            await _alarmManager.TryReportEmailDisabledAsync(cancel);
            throw new EmailInvalidConfigurationException();
        }

        try
        {
            // Goes through the private overload, which adds the reload of the certificate cache
            // and the auto-accept retry.
            await SendAsync(emailMessage, mailServer, cancel);
            // On success the audit call gets a null exception; the catch below makes the same call
            // with the exception.
            _auditService.ReportSendEmailMessage(AuditSource.GetSource(), emailMessage, null);
            await _alarmManager.TryReportEmailSendSuccessAsync(cancel);
        }
        catch (Exception e)
        {
            Log.Error(e, "Failed to send email");
            _auditService.ReportSendEmailMessage(AuditSource.GetSource(), emailMessage, e);
            await _alarmManager.TryReportEmailSendFailedAsync(cancel);
            // UI exceptions and TaskCanceledException keep their type so callers can display or
            // cancel them; every other failure is wrapped in EmailFailedToSendException with the
            // original as its inner exception.
            if (e.IsUiException() || e is TaskCanceledException)
            {
                throw;
            }

            throw new EmailFailedToSendException(inner: e);
        }
    }

    /// <summary>
    /// The recipient check is delegated to the SMTP sender whatever the server kind.
    /// </summary>
    public bool HaveAnyRecipient(EmailMessage emailMessage)
    {
        return _smptMailServce.HaveAnyRecipient(emailMessage);
    }

    /// <summary>
    /// Never throws for configuration problems: any exception from loading or validating becomes an
    /// error result that carries its message.
    /// </summary>
    public async Task<CheckingResult> CheckEmailSettingsConfiguredAsync()
    {
        using LogOperation logOp = Log.Operation();

        try
        {
            (DbEmailSettingsServer mailServer, DbEmailSettings emailSettings) = await GetOrCreateEmailSettings();
            if (emailSettings == null)
            {
                throw new EmailInvalidConfigurationException();
            }

            if (!emailSettings.EnableEmailNotifications)
            {
                throw new EmailInvalidConfigurationException("Email notifications are disabled");
            }

            // checkId is true here, so a selected server without an id also fails validation.
            EmailValidatorsExtensions.ValidateServerSettings(mailServer, true);
        }
        catch (Exception e)
        {
            logOp.FinishOperationText = e.Message;
            return CheckingResult.ErrorResult(e.Message);
        }

        logOp.FinishOperationText = "Email configuration is valid";
        return CheckingResult.SuccessResult();
    }

    /// <summary>
    /// Sends through a specific server. If the failure is, or directly wraps,
    /// EmailUntrustedCertException and the server has AutoAcceptCertificateOnce, the certificate is
    /// trusted and the send is retried once. Any other failure, and any failure of the retry,
    /// propagates to the caller.
    /// </summary>
    private async Task SendAsync(EmailMessage emailMessage, DbEmailSettingsServer mailServer, CancellationToken cancel = default)
    {
        try
        {
            // Reloading first lets certificates trusted since the last send take effect before
            // connecting.
            await _netSecPolicy.ReloadCacheAsync(cancel);
            await SendAsyncInternal();
        }
        catch (Exception e)
        {
            // Only the exception itself and its direct InnerException are checked, one level deep.
            EmailUntrustedCertException untrustedCertException = e as EmailUntrustedCertException ?? e.InnerException as EmailUntrustedCertException;
            if (untrustedCertException == null || !mailServer.Flags.HasFlag(EmailServerFlags.AutoAcceptCertificateOnce))
            {
                throw;
            }

            MelneRio.NetSec.ISslCert untrustedCert = untrustedCertException.CertificateData;
            Log.Info(untrustedCertException.Message ?? "");

            Log.Info("Email server has flag AutoAcceptCertificateOnce. Adding certificate to trusted certificates");
            // When the certificate is saved persistently, the retry runs first and the flag is
            // cleared only after the retry succeeds, so a failed retry leaves the flag set for the
            // next attempt.
            if (_monitorAccessor != null && await _netSecPolicy.TryAddAndSaveTrustedCertAsync(_monitorAccessor, untrustedCert, cancel))
            {
                await SendAsyncInternal();
                Log.Info("Removing email server flag AutoAcceptCertificateOnce");

                await using ReporterDbContext context = new();
                // mailServer was loaded without tracking, so it is attached and only Flags is
                // marked modified; no other column is written.
                mailServer.Flags &= ~EmailServerFlags.AutoAcceptCertificateOnce;
                context.EmailSettingsServers.Attach(mailServer).Property(x => x.Flags).IsModified = true;
                await context.SaveChangesAsync(cancel);
            }
            else
            {
                // Fallback path: the certificate is trusted only in this process's policy cache
                // and the flag stays set in the database, so the auto-accept happens again after a
                // restart.
                Log.Warning("Failed to save trusted cert info. Add to local cache");
                _netSecPolicy.AddToCache(untrustedCert);
                await SendAsyncInternal();
            }
        }

        // Local function capturing emailMessage, mailServer and cancel, so the retry sends the
        // same message to the same server.
        async Task SendAsyncInternal()
        {
            switch (mailServer.ServerType)
            {
                case EmailServerKind.Smtp:
                    {
                        await _smptMailServce.SendAsync(emailMessage, mailServer, cancel);
                        break;
                    }

                case EmailServerKind.AzureOauth:
                case EmailServerKind.GoogleOauth:
                    {
                        await _oauthMailService.SendAsync(emailMessage, mailServer, cancel);
                        break;
                    }

                // UnknownServer and any unmapped kind fail before any network call is made.
                case EmailServerKind.UnknownServer:
                default:
                    throw new EmailInvalidServerTypeException();
            }
        }
    }

    /// <summary>
    /// Loads the single settings row, creating it if absent, and runs the unused-server cleanup at
    /// most once per EmailConstants.ServerRetentionCheckPeriod. Returns the selected server
    /// untracked, or null when no kind is selected or the id matches no row.
    /// </summary>
    private async Task<(DbEmailSettingsServer MailServer, DbEmailSettings emailSettings)> GetOrCreateEmailSettings(CancellationToken cancel = default)
    {
        await using ReporterDbContext context = new();
        DbEmailSettings mailSettings = await context.EmailSettings.GetOrAddSingleAsync(() => new DbEmailSettings(), cancel);
        // The timestamp is set before the cleanup runs, so a cleanup that fails or is cancelled
        // still waits a full period before it is tried again.
        if (_lastCheckForUnusedServers == null || _lastCheckForUnusedServers < DateTimeOffset.Now - EmailConstants.ServerRetentionCheckPeriod)
        {
            // Check and remove unused servers
            _lastCheckForUnusedServers = DateTimeOffset.Now;
            await RemoveUnusedEmailServers(context, mailSettings, EmailConstants.ServerRetentionPeriod, cancellationToken: cancel);
        }
        string serverId = mailSettings.GetSelectedServerId();
        // Both sides are lowercased, so ids match case-insensitively.
        DbEmailSettingsServer server = serverId.NotEmpty()
            ? await context.EmailSettingsServers.AsNoTracking().FirstOrDefaultAsync(s => serverId != null && s.Id.ToLower() == serverId.ToLower(), cancel)
            : null;
        return (server, mailSettings);
    }

    /// <summary>
    /// Deletes the server rows that none of the three settings slots references and whose last
    /// access is older than retentionPeriod. Failures other than cancellation are only logged, so
    /// callers never fail because of the cleanup.
    /// </summary>
    private async Task RemoveUnusedEmailServers(ReporterDbContext context, DbEmailSettings emailSettings, TimeSpan retentionPeriod, CancellationToken cancellationToken = default)
    {
        using LogOperation logOp = Log.Operation($"Email servers retention period: {retentionPeriod}");

        try
        {
            string[] serversUsed = new[]
            {
                emailSettings.SmtpSettingsId,
                emailSettings.AzureSettingsId,
                emailSettings.GoogleSettingsId
            }.Where(s => s.NotEmpty()).ToArray();
            // Example: with a 30-day period, an unreferenced server last accessed 31 days ago is
            // removed, while one accessed 29 days ago is kept.
            DateTimeOffset timeLimit = DateTimeOffset.Now - retentionPeriod;

            List<string> serversToClear = await context.EmailSettingsServers
                .AsNoTracking()
                .Where(s => !serversUsed.Contains(s.Id) && s.LastAccessTime < timeLimit)
                .Select(s => s.Id)
                .ToListAsync(cancellationToken);

            if (serversToClear.Count == 0)
            {
                logOp.FinishOperationText = "No email servers to remove";
                return;
            }

            // Key-only stub entities let EF delete by id without loading the full rows.
            context.EmailSettingsServers.RemoveRange(serversToClear.Select(s => new DbEmailSettingsServer() { Id = s }));
            await context.SaveChangesAsync(cancellationToken);

            logOp.FinishOperationText = "Removed email servers: " + string.Join(", ", serversToClear.Select(s => $"\"{s}\""));
        }
        catch (Exception e)
        {
            logOp.FinishOperationText = "Failed to clear tables: " + e.Message;

            if (e is OperationCanceledException)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Reads every trusted-certificate row and decodes each base64 thumbprint; an empty thumbprint
    /// becomes an empty byte array.
    /// </summary>
    private async Task<IEnumerable<(string Host, int Port, byte[] Thumbprint)>> GetTrustedSslCerts()
    {
        await using ReporterDbContext context = new();
        return (await context.TrustedSslCert.AsNoTracking().ToArrayAsync())
            .Select(cert => (Cert: cert, cert.Thumbprint))
            .Select(c => (c.Cert, Buffer: c.Cert.Thumbprint.NotEmpty() ? Convert.FromBase64String(c.Cert.Thumbprint) : []))
            .Select(c => (c.Cert.Host, c.Cert.Port, c.Buffer))
            .ToArray();
    }

    /// <summary>
    /// Releases the two senders in the same order that DisposeAsync uses.
    /// </summary>
    public void Dispose()
    {
        _oauthMailService.Dispose();
        _smptMailServce.Dispose();
    }

    public async ValueTask DisposeAsync()
    {
        await _oauthMailService.DisposeAsync();
        await _smptMailServce.DisposeAsync();
    }

    #region synchronous mail server settings

    /// <summary>
    /// Validates the request, stores a new server row with a freshly generated id and
    /// LastAccessTime set to now, and returns its gRPC view. Any failure is logged, audited as an
    /// admin-action error and rethrown.
    /// </summary>
    public async Task<EmailServerInfo> CreateServerAsync(NewEmailServerData serverSettings, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation(serverSettings.ToJsonSafe() ?? "");
        if (serverSettings == null)
        {
            throw new ArgumentNullException(nameof(serverSettings));
        }

        // The id is the server kind's enum name, a hyphen and a new GUID; for example, an SMTP
        // request gets an id beginning with "Smtp-".
        string newId = $"{serverSettings.ServerSettingsCase.ToDbServerKind().ToString()}-{Guid.NewGuid()}";
        try
        {
            // Only SMTP hosts are checked for DNS-name or IPv4 form before the conversion.
            if (serverSettings.ServerSettingsCase == NewEmailServerData.ServerSettingsOneofCase.SmtpSettings)
            {
                EmailValidatorsExtensions.ValidateSmtpHost(serverSettings.SmtpSettings.Host);
            }

            DbEmailSettingsServer dbServer = serverSettings.ToDbModel();
            dbServer.Id = newId;
            // Stamping LastAccessTime now keeps the new server out of the retention cleanup for a
            // full period.
            dbServer.LastAccessTime = DateTimeOffset.Now;
            EmailValidatorsExtensions.ValidateServerSettings(dbServer, false);

            await using ReporterDbContext context = new(DbPriority.High);
            context.EmailSettingsServers.Add(dbServer);
            await context.SaveChangesAsync(cancel);

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Modification of configuration for Mail Server Settings was started. Server type \"{dbServer.ServerType}\"", "ChangeMailServerSettings");
            Log.Verbose(() => "ServerSettings: " + dbServer.ToJsonSafe(Newtonsoft.Json.Formatting.Indented));
            logOp.FinishOperationText = "ServerId: " + dbServer.Id;
            // The returned model never contains the SMTP password, because ToGrpcModel always
            // sends it empty.
            return dbServer.ToGrpcModel();
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to start modification of configuration for Mail Server Settings. " + e.Message, "ChangeMailServerSettings");
            throw;
        }
    }

    /// <summary>
    /// Loads the stored server, applies the request to a clone, records the field differences, and
    /// saves only when something changed. The returned model shows the merged values even when
    /// nothing was saved.
    /// </summary>
    public async Task<EmailServerInfo> ModifyServerAsync(EmailServerData serverSettings, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation(serverSettings.ToJsonSafe() ?? "");
        if (serverSettings == null)
        {
            throw new ArgumentNullException(nameof(serverSettings));
        }

        AuditChangesCollection changeTracker = new("MailServerSettings", serverSettings.ServerId);
        try
        {
            if (serverSettings.ServerSettingsCase == EmailServerData.ServerSettingsOneofCase.SmtpSettings)
            {
                EmailValidatorsExtensions.ValidateSmtpHost(serverSettings.SmtpSettings.Host);
            }

            await using ReporterDbContext context = new(DbPriority.High);
            DbEmailSettingsServer curSettings = await context.EmailSettingsServers
                .AsNoTracking()
                .FirstOrDefaultAsync(s => s.Id.ToLower() == serverSettings.ServerId.ToLower(), cancel) ?? throw new EmailServerNotFoundException(serverSettings.ServerId);

            // The clone leaves curSettings unchanged, so CompareEmailServers can compare old
            // against new.
            DbEmailSettingsServer newDbServer = CopyTo(serverSettings, curSettings);
            changeTracker.CompareEmailServers(curSettings, newDbServer);
            EmailValidatorsExtensions.ValidateServerSettings(newDbServer, false);

            if (!changeTracker.IsEmpty())
            {
                // A change to the sender address or the timeout clears Authenticated and Verified,
                // so the server has to be signed in and tested again.
                if (changeTracker.ContainsAnyChange(nameof(DbEmailSettingsServer.SendFrom), nameof(DbEmailSettingsServer.TimeoutMs)))
                {
                    newDbServer.Authenticated = false;
                    newDbServer.Verified = false;
                }

                // LastAccessTime advances only when a real change is saved.
                newDbServer.LastAccessTime = DateTimeOffset.Now;
                // Update attaches the detached clone and marks all of its columns as modified.
                context.EmailSettingsServers.Update(newDbServer);
                await context.SaveChangesAsync(cancel);

                _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Configuration for Mail Server Settings was modified. Server type \"{newDbServer.ServerType}\"", changeTracker, null, "ChangeMailServerSettings");
            }

            Log.Verbose(() => "ServerSettings: " + newDbServer.ToJsonSafe(Newtonsoft.Json.Formatting.Indented));
            logOp.FinishOperationText = "ServerId: " + newDbServer.Id;
            return newDbServer.ToGrpcModel();
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportSettingsChange(AuditSource.GetSource(), "Failed to modify configuration for Mail Server Settings. " + e.Message, changeTracker, e, "ChangeMailServerSettings");
            throw;
        }
    }

    /// <summary>
    /// Copies an existing server under a new id. The row is loaded without tracking, so changing
    /// its Id and adding it inserts a new row and leaves the source untouched. Every other field,
    /// including credentials and status flags, is copied as stored.
    /// </summary>
    public async Task<EmailServerInfo> CloneServerAsync(string serverId, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation("ServerId: \"" + serverId + "\"");
        if (serverId.IsEmpty())
        {
            throw new ArgumentNullException(nameof(serverId));
        }

        try
        {
            await using ReporterDbContext context = new(DbPriority.High);
            DbEmailSettingsServer curSettings = await context.EmailSettingsServers
                .AsNoTracking()
                .FirstOrDefaultAsync(s => s.Id.ToLower() == serverId.ToLower(), cancel);

            DbEmailSettingsServer dbServer = curSettings ?? throw new EmailServerNotFoundException(serverId);
            // The prefix is the stored ServerType name; an Azure server, for example, gets an id
            // beginning with "AzureOauth-".
            dbServer.Id = $"{dbServer.ServerType}-{Guid.NewGuid()}";
            dbServer.LastAccessTime = DateTimeOffset.Now;

            await context.EmailSettingsServers.AddAsync(dbServer, cancel);
            await context.SaveChangesAsync(cancel);

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Modification of configuration for Mail Server Settings was started. Server type \"{dbServer.ServerType}\"", "ChangeMailServerSettings");
            Log.Verbose(() => "ServerSettings: " + dbServer.ToJsonSafe(Newtonsoft.Json.Formatting.Indented));
            logOp.FinishOperationText = "New ServerId: " + dbServer.Id;
            return dbServer.ToGrpcModel();
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to start modification of configuration for Mail Server Settings. " + e.Message, "ChangeMailServerSettings");
            throw;
        }
    }

    /// <summary>
    /// Removes the server and clears whichever settings slot (SMTP, Azure or Google) references it.
    /// The selected kind is reset to UnknownServer only when it equals the deleted server's type.
    /// Both changes are saved in one SaveChangesAsync call.
    /// </summary>
    public async Task DeleteServerAsync(string serverId, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation("ServerId: \"" + serverId + "\"");
        if (serverId.IsEmpty())
        {
            throw new ArgumentNullException(nameof(serverId));
        }

        try
        {
            await using ReporterDbContext context = new(DbPriority.High);
            // Loaded with tracking, because Remove needs a tracked entity.
            DbEmailSettingsServer dbSserver = await context.EmailSettingsServers
                .FirstOrDefaultAsync(s => s.Id.ToLower() == serverId.ToLower(), cancel);

            DbEmailSettingsServer dbServer = dbSserver ?? throw new EmailServerNotFoundException(serverId);
            context.EmailSettingsServers.Remove(dbServer);

            DbEmailSettings emailSettings = await context
                .EmailSettings
                .FirstOrDefaultAsync(cancel);

            if (emailSettings != null)
            {
                // The id is compared case-insensitively, and only the first slot that matches is
                // cleared.
                if (serverId.EqualsInv(emailSettings.SmtpSettingsId, true))
                {
                    emailSettings.SmtpSettingsId = null;
                    if (emailSettings.SelectedKind == dbServer.ServerType)
                    {
                        emailSettings.SelectedKind = EmailServerKind.UnknownServer;
                    }
                }
                else if (serverId.EqualsInv(emailSettings.AzureSettingsId, true))
                {
                    emailSettings.AzureSettingsId = null;
                    if (emailSettings.SelectedKind == dbServer.ServerType)
                    {
                        emailSettings.SelectedKind = EmailServerKind.UnknownServer;
                    }
                }
                else if (serverId.EqualsInv(emailSettings.GoogleSettingsId, true))
                {
                    emailSettings.GoogleSettingsId = null;
                    if (emailSettings.SelectedKind == dbServer.ServerType)
                    {
                        emailSettings.SelectedKind = EmailServerKind.UnknownServer;
                    }
                }

                context.EmailSettings.Update(emailSettings);
            }

            await context.SaveChangesAsync(cancel);
            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Configuration for Mail Server Settings was deleted. " +
                $" Server type \"{dbServer.ServerType}\"", "ChangeMailServerSettings");
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to delete configuration for Mail Server Settings. " + e.Message, "ChangeMailServerSettings");
            throw;
        }
    }

    #endregion synchronous mail server settings

    #region synchronous mail settings

    /// <summary>
    /// Returns the settings together with a status entry for every stored server. The operation log
    /// includes the server list only when Verbose logging is enabled.
    /// </summary>
    public async Task<EmailSettingsInfo> GetSettingsAsync(CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation();
        try
        {
            (_, DbEmailSettings config) = await GetOrCreateEmailSettings(cancel);
            await using ReporterDbContext context = new(DbPriority.High);
            List<DbEmailSettingsServer> servers = await context.EmailSettingsServers.AsNoTracking().ToListAsync(cancel);
            EmailSettingsInfo res = config.ToGrpcModel(servers);
            logOp.FinishOperationText = "EmailSettings: " + (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose) ? res.ToJsonSafe(Newtonsoft.Json.Formatting.Indented) : res.ToJsonSafe(fieldsToDelete: new[] { "Servers" }));
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal API method \"GET mail server settings\" was executed", "ChangeMailServerSettings");
            return res;
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportDataAccessError(AuditSource.GetSource(), "Failed to execute internal API method \"GET mail server settings\". " + e.Message, "ChangeMailServerSettings");
            throw;
        }
    }

    /// <summary>
    /// Applies the request to a clone of the stored settings and audits three things: the enabled
    /// flag, the selected kind, and the difference between the old and new selected servers. It
    /// then validates against the set of existing server ids. The save happens only when the
    /// tracker recorded a change.
    /// </summary>
    public async Task SetSettingsAsync(EmailSettingsData settings, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation(settings.ToJsonSafe() ?? "");
        if (settings == null)
        {
            throw new ArgumentNullException(nameof(settings));
        }

        AuditChangesCollection changeTracker = new("MailServerSettings", null);
        try
        {
            await using ReporterDbContext context = new(DbPriority.High);
            DbEmailSettings mailSettings = await context.EmailSettings.GetOrAddSingleAsync(() => new DbEmailSettings(), cancel);

            DbEmailSettings newMailSettings = CopyTo(settings, mailSettings);
            string oldServerId = mailSettings.GetSelectedServerId();
            // A selected kind of UnknownServer yields a null id and is rejected here, even when
            // notifications are being disabled.
            string newServerId = newMailSettings.GetSelectedServerId() ?? throw new InvalidOperationException("MailSettings newServerId is null");
            List<string> serversIdsList = await context.EmailSettingsServers.AsNoTracking().Select(s => s.Id).ToListAsync(cancel);
            // A case-insensitive set, so Validate accepts a server id whatever its case.
            HashSet<string> serversIds = serversIdsList.ToHashSet(StringComparer.InvariantCultureIgnoreCase);

            // When there is no previous selection, an empty server is compared instead of null,
            // because CompareEmailServers records nothing for a null old server.
            DbEmailSettingsServer oldServer = oldServerId != null && oldServerId.NotEmpty()
                ? await context.EmailSettingsServers.AsNoTracking().FirstOrDefaultAsync(s => s.Id.ToLower() == oldServerId.ToLower(), cancel)
                : new DbEmailSettingsServer();

            // If the new id has no row, newServer is null and CompareEmailServers throws
            // ArgumentNullException, which is audited and rethrown.
            DbEmailSettingsServer newServer = await context.EmailSettingsServers
                .AsNoTracking()
                .FirstOrDefaultAsync(s => s.Id.ToLower() == newServerId.ToLower(), cancel);

            changeTracker.AddIfChanged(nameof(DbEmailSettings.EnableEmailNotifications), mailSettings.EnableEmailNotifications, newMailSettings.EnableEmailNotifications);
            changeTracker.AddIfChanged(nameof(DbEmailSettings.SelectedKind), mailSettings.SelectedKind, newMailSettings.SelectedKind);
            changeTracker.CompareEmailServers(oldServer, newServer);
            changeTracker.ObjectId = newServerId;

            EmailValidatorsExtensions.Validate(settings, newMailSettings, serversIds);

            // The settings are written only when the tracker holds at least one change.
            if (!changeTracker.IsEmpty())
            {
                context.EmailSettings.Update(newMailSettings);
                await context.SaveChangesAsync(cancel);

                _auditService.ReportSettingsChange(AuditSource.GetSource(), "Configuration for Mail Server Settings was saved", changeTracker, null, "ChangeMailServerSettings");
            }

            Log.Verbose(() => "EmailSettings: " + newMailSettings.ToJsonSafe(Newtonsoft.Json.Formatting.Indented));
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportSettingsChange(AuditSource.GetSource(), "Failed to save mail server settings. " + e.Message, changeTracker, e, "ChangeMailServerSettings");
            throw;
        }
    }

    #endregion synchronous mail settings

    #region synchronous mail send

    public EmailMessage ConvertEmailBody(EmailRequest emailRequest)
    {
        return emailRequest.ToEmailModel();
    }

    /// <summary>
    /// Loads the trusted certificates into the policy, then tests the server. SMTP sign-in
    /// completes immediately, while OAuth returns a URL for the user to open. A response that
    /// carries NotTrustedCert and no request id means the server's certificate must be trusted
    /// first.
    /// </summary>
    public async Task<GrpcEmailServiceProto.SignInRequestInfo> StartServerSignInAsync(string serverId, string redirectionUrl = null, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation("ServerId: \"" + serverId + "\"");
        IEnumerable<(string Host, int Port, byte[] Thumbprint)> certs = await GetTrustedSslCerts();
        // Every stored certificate is added on each call. This step runs before the try block, so
        // a database error here is not audited.
        foreach ((string Host, int Port, byte[] Thumbprint) in certs)
        {
            _netSecPolicy.AddTrustedSslThumbprint(Host, Port, Thumbprint);
        }

        try
        {
            await using ReporterDbContext context = new(DbPriority.High);
            DbEmailSettingsServer dbServer = await context.EmailSettingsServers
                                                    .AsNoTracking()
                                                    .FirstOrDefaultAsync(s => s.Id.ToLower() == serverId.ToLower(), cancel) ?? throw new EmailServerNotFoundException(serverId);

            GrpcEmailServiceProto.SignInRequestInfo ret = dbServer.ServerType switch
            {
                EmailServerKind.Smtp => await StartSmtpSignInRequest(dbServer, context, cancel),
                EmailServerKind.GoogleOauth or EmailServerKind.AzureOauth => await StartOauthSignInRequest(dbServer, redirectionUrl, cancel),
                EmailServerKind.UnknownServer => throw new EmailInvalidServerTypeException(),
                _ => throw new EmailInvalidServerTypeException(),
            };
            logOp.FinishOperationText = "RequestId: \"" + ret.SignInRequestId + "\"";
            Log.Verbose("Request: {$Request}", ret);
            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Validating mail server credentials", "ChangeMailServerSettings");
            return ret;
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to validate mail server credentials. " + e.Message, "ChangeMailServerSettings");
            throw;
        }
    }

    /// <summary>
    /// Waits until the sign-in request is signalled, but no later than StartTime plus
    /// EmailConstants.SignInExpirationTime. Example: with a 5-minute window and a request started 2
    /// minutes ago, the wait is 3 minutes. Past the window the wait is zero, which succeeds only if
    /// the signal is already set.
    /// </summary>
    public async Task<SignInResult> WaitServerSignInAsync(string requestId, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation("SignInRequestId: \"" + requestId + "\"");
        try
        {
            // Request ids are lowercased both when stored and when looked up.
            if (!_signInRequestsCache.TryGetValue(requestId.ToLowerInvariant(), out object res) ||
                res is not SignInRequestInfo signInInfo)
            {
                throw new EmailSignInRequestNotFound(requestId);
            }

            TimeSpan waitTime = signInInfo.StartTime + EmailConstants.SignInExpirationTime - DateTimeOffset.Now;
            if (waitTime < TimeSpan.Zero)
            {
                waitTime = TimeSpan.Zero;
            }

            // WaitAsync returns false on timeout, which becomes EmailAuthenticationTimeout.
            bool res1 = await signInInfo.WaitState.WaitAsync(cancel, (int)waitTime.TotalMilliseconds);
            if (!res1)
            {
                throw new EmailAuthenticationTimeout();
            }

            // An error recorded by SaveSignInResultAsync is raised to this caller as
            // BadRequestException.
            if (signInInfo.ErrorMessage.NotEmpty())
            {
                throw new BadRequestException(signInInfo.ErrorMessage);
            }

            // A null AuthenticationResult maps to false and a null user id maps to an empty
            // string.
            return new SignInResult()
            {
                Authenticated = signInInfo.AuthenticationResult.GetValueOrDefault(),
                UserId = signInInfo.UserIdFromServer ?? ""
            };
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
            throw;
        }
    }

    /// <summary>
    /// OAuth callback: hands the code to the adapter for the request's server, records the result
    /// and user id, and signals the waiter. On failure it still signals, with AuthenticationResult
    /// false and an error message, so the waiter returns at once with BadRequestException before
    /// this method rethrows.
    /// </summary>
    public async Task SaveSignInResultAsync(string stateRequestId, string code, string error, string errorDescription, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation($"SignInRequestId: \"{stateRequestId}\" " +
            $"HaveCode: {code.NotEmpty()} error: {error} errorDescription: {errorDescription}");
        // Only whether a code was received is logged, never the code itself.
        Log.Verbose("SaveSignInResult: {$SaveSignInResult}", new { stateRequestId, HaveCode = code.NotEmpty(), error, errorDescription });
        if (!_signInRequestsCache.TryGetValue(stateRequestId.ToLowerInvariant(), out object res) ||
            res is not SignInRequestInfo signInInfo)
        {
            throw new EmailSignInRequestNotFound(stateRequestId);
        }

        try
        {
            (bool authResult, string userId) = await _oauthMailService.SaveSignInAsync(signInInfo.ServerId, stateRequestId, code, error, errorDescription, cancel);
            signInInfo.AuthenticationResult = authResult;
            signInInfo.UserIdFromServer = userId;

            signInInfo.WaitState.Set();
            _auditService.ReportAdminAction(AuditSource.GetSource(), signInInfo.UserInfo, "Connection to the mail server has been established", "ChangeMailServerSettings");
        }
        catch (Exception e)
        {
            Log.Warn(e, "Failed to sign in");
            signInInfo.AuthenticationResult = false;
            // An earlier error message is kept if one exists; otherwise this exception's message
            // is used.
            signInInfo.ErrorMessage = signInInfo.ErrorMessage.EmptyToNull(false) ?? e.Message;

            signInInfo.WaitState.Set();
            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to connect to the mail server. " + e.Message, "ChangeMailServerSettings", null, null, signInInfo.UserInfo);

            throw;
        }
    }

    /// <summary>
    /// Sends the request body through the given server, optionally overriding its From address,
    /// then stores Verified as true or false on that server. When the tested server is the
    /// currently selected one, success is also reported to the alarm manager.
    /// </summary>
    public async Task SendTestMessage(TestEmailRequest request, CancellationToken cancel = default)
    {
        using LogOperation logOp = Log.Operation(request.ToJsonSafe() ?? "");
        (DbEmailSettingsServer defaultMailServer, _) = await GetOrCreateEmailSettings(cancel);
        await using ReporterDbContext context = new(DbPriority.High);

        DbEmailSettingsServer dbServer = await context.EmailSettingsServers
            .AsNoTracking()
            .FirstOrDefaultAsync(m => m.Id.ToLower() == request.ServerId.ToLower(), cancel) ?? throw new EmailServerNotFoundException(request.ServerId);

        if (request.From.NotEmpty())
        {
            // dbServer is untracked, so the override affects only this send and is never saved.
            dbServer.SendFrom = request.From;
        }

        try
        {
            // The inner try maps send failures to the same exception types as the public
            // SendAsync; the outer catch then marks the server unverified.
            try
            {
                await SendAsync(request.Body.ToEmailModel(), dbServer, cancel);
            }
            catch (Exception e)
            {
                Log.Warn(e, "Failed to send email");
                if (e.IsUiException() || e is TaskCanceledException)
                {
                    throw;
                }

                throw new EmailFailedToSendException(inner: e);
            }

            // A key-only stub is attached and only Verified is marked modified, so only that
            // column is written.
            context.EmailSettingsServers.Attach(new DbEmailSettingsServer
            {
                Id = dbServer.Id,
                Verified = true,
                Authenticated = true
            }).Property(m => m.Verified).IsModified = true;

            await context.SaveChangesAsync(cancel);
            _auditService.ReportAdminAction(AuditSource.GetSource(), "Test email has been sent", "ChangeMailServerSettings");
            if (defaultMailServer != null && request.ServerId.EqualsInv(defaultMailServer.Id, true))
            {
                await _alarmManager.TryReportEmailSendSuccessAsync(cancel);
            }
        }
        catch (Exception e)
        {
            Log.Error(e, "Failed to send test message. " + e.Message);

            // The outer catch also receives failures of the success save above, so those also mark
            // the server unverified.
            context.EmailSettingsServers.Attach(new DbEmailSettingsServer
            {
                Id = dbServer.Id,
                Verified = false
            }).Property(m => m.Verified).IsModified = true;
            await context.SaveChangesAsync(cancel);

            _auditService.ReportAdminActionError(AuditSource.GetSource(), "Failed to send the test email. " + e.Message, "ChangeMailServerSettings");

            if (e.IsUiException() || e is TaskCanceledException)
            {
                throw;
            }

            throw new EmailFailedToSendException(inner: e);
        }
    }

    /// <summary>
    /// Tests the SMTP connection. An untrusted certificate returns early with NotTrustedCert and no
    /// request id. Any other failure saves Authenticated and Verified as false before rethrowing.
    /// On success the request is created already signalled with AuthenticationResult true, so a
    /// following WaitServerSignInAsync returns at once.
    /// </summary>
    private async Task<GrpcEmailServiceProto.SignInRequestInfo> StartSmtpSignInRequest(DbEmailSettingsServer dbServer, ReporterDbContext context, CancellationToken cancel)
    {
        GrpcEmailServiceProto.SignInRequestInfo ret = new();
        try
        {
            await _smptMailServce.TestConnectionAsync(dbServer, cancel);
        }
        catch (EmailUntrustedCertException e)
        {
            Log.Warn(e.Message ?? "");
            ret.NotTrustedCert = e.CertificateData.ToGrpcCertInfo();
            return ret;
        }
        catch (Exception e)
        {
            dbServer.Authenticated = false;
            dbServer.Verified = false;
            context.EmailSettingsServers.Update(dbServer);
            await context.SaveChangesAsync(cancel);
            if (e.IsUiException())
            {
                throw;
            }

            throw new EmailInvalidConfigurationException(e.Message, e);
        }

        dbServer.Authenticated = true;
        // The request id is a lowercase GUID string, which matches the lowercase lookups in the
        // wait and save methods.
        SignInRequestInfo signInInfo = new(Guid.NewGuid().ToString().ToLowerInvariant(), dbServer.Id, _auditService.GetCurrentUser(), DateTimeOffset.Now)
        {
            AuthenticationResult = true
        };
        signInInfo.WaitState.Set();
        ret.SignInRequestId = signInInfo.RequestId;

        _signInRequestsCache.Set(signInInfo.RequestId, signInInfo, EmailConstants.SignInExpirationTime);
        // Authenticated is saved as true only after the cache entry has been set.
        context.EmailSettingsServers.Update(dbServer);
        await context.SaveChangesAsync(cancel);
        return ret;
    }

    /// <summary>
    /// Tests the OAuth connection; an untrusted certificate returns early with NotTrustedCert. The
    /// adapter then prepares a sign-in URL and request id, and the request is cached unsignalled
    /// until SaveSignInResultAsync sets it.
    /// </summary>
    private async Task<GrpcEmailServiceProto.SignInRequestInfo> StartOauthSignInRequest(DbEmailSettingsServer dbServer, string redirectionUrl, CancellationToken cancel)
    {
        GrpcEmailServiceProto.SignInRequestInfo ret = new();
        try
        {
            await _oauthMailService.TestConnectionAsync(dbServer, cancel);
        }
        catch (EmailUntrustedCertException e)
        {
            Log.Warn(e.Message ?? "");
            ret.NotTrustedCert = e.CertificateData.ToGrpcCertInfo();
            return ret;
        }
        catch (EmailServerAuthenticationException e)
        {
            // An authentication failure is expected before the user has signed in, so it is only
            // logged and the flow continues to the sign-in preparation.
            Log.Warn(e.Message);
        }
        catch (Exception e)
        {
            if (e.IsUiException())
            {
                throw;
            }

            throw new EmailInvalidConfigurationException(e.Message, e);
        }

        (string SignInUrl, string SignInRequestId) = await _oauthMailService.PrepareSignInAsync(dbServer, redirectionUrl, cancel);
        ret.SignInRequestId = SignInRequestId;
        ret.OAuthVerifyPageUrl = SignInUrl;
        ret.SaveResultApiUrl = EmailConstants.OauthSaveResultApiUrl;
        // The cache key is the lowercased id, while the response returns the adapter's id
        // unchanged; the lookups lowercase whatever id the caller passes.
        SignInRequestInfo signInInfo = new(SignInRequestId.ToLowerInvariant(), dbServer.Id, _auditService.GetCurrentUser(), DateTimeOffset.Now);

        _signInRequestsCache.Set(signInInfo.RequestId, signInInfo, EmailConstants.SignInExpirationTime);
        return ret;
    }

    /// <summary>
    /// Applies the change to a copy made by Clone, so the caller can still compare the copy against
    /// the untouched oldSettings.
    /// </summary>
    internal static DbEmailSettingsServer CopyTo(EmailServerData settingsChange, DbEmailSettingsServer oldSettings)
    {
        DbEmailSettingsServer newSettings = oldSettings.Clone();
        EmailConvertersExtensions.CopyTo(settingsChange, newSettings);
        return newSettings;
    }

    /// <summary>
    /// The kind and the enabled flag always overwrite; each slot id overwrites only when non-empty,
    /// so an empty id in the request keeps the stored one.
    /// </summary>
    internal static DbEmailSettings CopyTo(EmailSettingsData settings, DbEmailSettings oldMailSettings)
    {
        DbEmailSettings newMailSettings = EmailConvertersExtensions.Clone(oldMailSettings);
        newMailSettings.SelectedKind = settings.SelectedKind.ToDbServerKind();
        newMailSettings.EnableEmailNotifications = settings.EnableEmailNotifications;
        if (settings.SmtpServerId.NotEmpty())
        {
            newMailSettings.SmtpSettingsId = settings.SmtpServerId;
        }

        if (settings.AzureServerId.NotEmpty())
        {
            newMailSettings.AzureSettingsId = settings.AzureServerId;
        }

        if (settings.GoogleServerId.NotEmpty())
        {
            newMailSettings.GoogleSettingsId = settings.GoogleServerId;
        }

        return newMailSettings;
    }

    /// <summary>
    /// Mutable state of one pending sign-in, shared through the cache by the start, save and wait
    /// calls.
    /// </summary>
    private class SignInRequestInfo
    {
        public SignInRequestInfo(string requestId, string serverId, AuditUser userInfo, DateTimeOffset startTime)
        {
            RequestId = requestId;
            ServerId = serverId;
            UserInfo = userInfo;
            StartTime = startTime;
        }

        public string RequestId { get; }

        public string ServerId { get; }

        public DateTimeOffset StartTime { get; }

        public string UserIdFromServer { get; set; }

        public bool? AuthenticationResult { get; set; }

        public string ErrorMessage { get; set; }

        public AuditUser UserInfo { get; }

        /// <summary>
        /// Starts unsignalled and is set once a result, success or failure, is known.
        /// </summary>
        public AsyncState WaitState { get; } = new(false);
    }

    #endregion synchronous mail send
}
