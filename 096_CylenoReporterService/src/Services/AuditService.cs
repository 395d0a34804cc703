using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using Serilog;
using Serilog.Events;
using MelneRio.Enums;
using SelvoVio;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The audit trail: each administrative action, settings change, data access, sign-in and sent message of a
    /// category that the audit settings turn on (LoginAudit, DataChangesAudit, DataAccessAudit, ActivitiesAudit) is
    /// written as one record of the service log with the user of the current request (web API or gRPC),
    /// the operation, the changed values (private values masked) and the error, if any. Each record of a category
    /// that the syslog settings forward (sign-ins, data changes, data access, other activities) is also sent to
    /// syslog (ISysLogSendService, when syslog is enabled). The settings are read at start and again on
    /// UpdateAuditSettings (the Monitor asks for it when they change).
    /// </summary>
    public class AuditService : IAuditService
    {
        /// <summary>
        /// This replaces both the old and the new value of a private setting.
        /// </summary>
        private const string Masked = "******";

        private readonly ILogger _log = LogProvider.GetLogger("Audit");
        private readonly ICurrentRequestContext _currentRequestContext;
        private readonly ISysLogSendService _sysLog;
        // Per category (Login, DataChanges, DataAccess, Activities): whether it is audited and whether it goes to syslog.
        private (bool Audited, bool Syslog)[] _categories;

        /// <summary>
        /// sysLog is optional. Without it nothing is sent to syslog, whatever the settings say.
        /// </summary>
        public AuditService(ICurrentRequestContext currentRequestContext, ISysLogSendService sysLog = null)
        {
            _currentRequestContext = currentRequestContext;
            _sysLog = sysLog;
            UpdateAuditSettings();
        }

        public AuditUser GetCurrentUser() => _currentRequestContext.TryGetAuditUser();

        /// <summary>
        /// The array is replaced as a whole, so a Write running at the same time sees either the
        /// old or the new settings, never a mix. Its order must match the indexes Login,
        /// DataChanges, DataAccess and Activities.
        /// </summary>
        public void UpdateAuditSettings() => _categories =
        [
            (CommonSettings.LoginAudit, CommonSettings.SyslogLoginAudit),
            (CommonSettings.DataChangesAudit, CommonSettings.SyslogDataChangesAudit),
            (CommonSettings.DataAccessAudit, CommonSettings.SyslogDataAccessAudit),
            (CommonSettings.ActivitiesAudit, CommonSettings.SyslogActivitiesAudit)
        ];

        public void SetAsyncFailureHandler(Func<Task> action) => throw new NotSupportedException("not part of this build");

        public void ReportLoginAction(AuditSource source, AuditUser user) => Write(source, user, "Login", "User signed in", category: Login);

        public void ReportLogoffAction(AuditSource source, AuditUser user) => Write(source, user, "Logoff", "User signed out", category: Login);

        /// <summary>
        /// A failed sign-in is in the Login category too, and it is written as a warning.
        /// </summary>
        public void ReportLogonFailure(AuditSource source, AuditUser user, string message) => Write(source, user, "Login", message, failed: true, category: Login);

        public void ReportSettingsChange(AuditSource source, string message, IValueChangeCollection changesCollection, Exception exception = null, string component = null) =>
            ReportSettingsChange(source, message, changesCollection, null, exception, component);

        public void ReportSettingsChange(AuditSource source, string message, IValueChangeCollection changesCollection, List<(string, string)> attributes,
            Exception exception = null, string component = null)
        {
            // There is one entry per change, e.g. Port: "80" -> "443". A private change shows
            // ****** on both sides.
            var changes = changesCollection?.Items.Select(c => $"{c.Name}: \"{(c.IsPrivate ? Masked : c.OldValue)}\" -> \"{(c.IsPrivate ? Masked : c.NewValue)}\"");
            // Changes come first, then attributes, and either may be null. E.g. one change and the
            // attribute (Mode, Full) give Port: "80" -> "443"; Mode: Full.
            var details = (changes ?? []).Concat((attributes ?? []).Select(a => $"{a.Item1}: {a.Item2}"));
            // The component stands as the operation. The record counts as failed only when an
            // exception is given.
            Write(source, null, component, message, exception?.Message, exception?.HResult, string.Join("; ", details), exception != null, DataChanges);
        }

        /// <summary>
        /// Admin actions, scripts, sent messages and copies fall in the Activities category by
        /// default.
        /// </summary>
        public void ReportAdminAction(AuditSource source, string message, string operation) => Write(source, null, operation, message);

        public void ReportAdminAction(AuditSource source, AuditUser auditUser, string message, string operation) => Write(source, auditUser, operation, message);

        public void ReportAdminActionError(AuditSource source, string message, string operation, string errorMessage = null, int? hResult = null, AuditUser auditUser = null) =>
            Write(source, auditUser, operation, message, errorMessage, hResult, failed: true);

        public void ReportAdminActionError(AuditSource source, string message, string operation, Exception exception, AuditUser auditUser = null) =>
            Write(source, auditUser, operation, message, exception?.Message, exception?.HResult, failed: true);

        /// <summary>
        /// The data named is written as the operation.
        /// </summary>
        public void ReportDataAccess(AuditSource source, string message, string data = null) => Write(source, null, data, message, category: DataAccess);

        public void ReportDataAccess(AuditSource source, AuditUser user, string message, string data = null) => Write(source, user, data, message, category: DataAccess);

        public void ReportDataAccessError(AuditSource source, string message, string data, string errorMessage = null, int? hResult = null, AuditUser auditUser = null) =>
            Write(source, auditUser, data, message, errorMessage, hResult, failed: true, category: DataAccess);

        public void ReportRunScript(AuditSource source, string script, string parameters) => Write(source, null, "RunScript", $"Script \"{script}\" was run", details: parameters);

        public void ReportSendEmailMessage(AuditSource source, EmailMessage emailMessage, Exception exception = null) =>
            Write(source, null, "SendEmailMessage", $"Email message \"{emailMessage?.Subject}\" to \"{emailMessage?.To}\"", exception?.Message, exception?.HResult,
                failed: exception != null);

        public void ReportCopyToOutputFolder(AuditSource source, IEnumerable<AuditOutputObject> outputObjects, Exception exception = null) =>
            Write(source, null, "CopyToOutputFolder", "Reports were copied to the output folder", exception?.Message, exception?.HResult,
                string.Join("; ", (outputObjects ?? []).Select(o => $"{o.Name}: {o.Path}")), exception != null);

        // The audit categories, as indexes of _categories.
        private const int Login = 0, DataChanges = 1, DataAccess = 2, Activities = 3;

        private void Write(AuditSource source, AuditUser user, string operation, string message, string errorMessage = null, int? hResult = null,
            string details = null, bool failed = false, int category = Activities)
        {
            // Both flags come from one read of the array, so a record follows one version of the
            // settings.
            var (audited, forwarded) = _categories[category];
            // The current request's user stands in when none is given. It may still be null, and
            // then the user fields stay empty.
            user ??= GetCurrentUser();
            // Failures are written as warnings, the rest as information.
            if (audited)
                _log.Write(failed ? LogEventLevel.Warning : LogEventLevel.Information,
                    "Audit {Result} {Operation}: {Message} | User: {User} ({Sid}) from {RemoteAddress} | Source: {Location} {Details} {Error} {HResult}",
                    failed ? "failed" : "succeeded", operation, message, user?.Name, user?.Sid, user?.RemoteAddress, source?.Location, details, errorMessage, hResult);
            // Syslog gets only the operation, result, user and message. It gets an error field
            // only when an error message is given.
            if (_sysLog != null && forwarded)
                _sysLog.AddMessage(failed ? SyslogSeverity.Warning : SyslogSeverity.Informational,
                    $"operation=\"{operation}\" result=\"{(failed ? "failed" : "succeeded")}\" user=\"{user?.Name}\" message=\"{message}\"{(errorMessage == null ? "" : $" error=\"{errorMessage}\"")}");
        }

        public void Dispose()
        {
        }
    }
}
