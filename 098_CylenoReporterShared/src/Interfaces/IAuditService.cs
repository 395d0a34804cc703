/*
 * Writes audit records for logins, logoffs, logon failures, settings changes, admin actions, data
 * access, scripts, sent e-mail and output copies, each tagged with an AuditSource. Several calls
 * come in pairs, where one form takes an explicit AuditUser and the other leaves it out. The error
 * variants take either a message with an optional hResult or an Exception. The service is
 * disposable, and UpdateAuditSettings and SetAsyncFailureHandler configure it apart from the
 * reporting calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IAuditService : IDisposable
    {
        // This is general method that can be called from any thread
        AuditUser GetCurrentUser();

        void UpdateAuditSettings();
        void SetAsyncFailureHandler(Func<Task> action);

        void ReportLoginAction(AuditSource source, AuditUser user);
        void ReportLogoffAction(AuditSource source, AuditUser user);
        void ReportLogonFailure(AuditSource source, AuditUser user, string message);

        void ReportSettingsChange(AuditSource source, string message,
            IValueChangeCollection changesCollection, Exception exception = null, string component = null);

        /// <summary>
        /// Adds a list of string pairs as extra attributes; every other argument matches the
        /// shorter overload above.
        /// </summary>
        void ReportSettingsChange(AuditSource source, string message,
            IValueChangeCollection changesCollection, List<(string, string)> attributes, Exception exception = null, string component = null);

        void ReportAdminAction(AuditSource source, string message, string operation);
        void ReportAdminAction(AuditSource source, AuditUser auditUser, string message, string operation);

        void ReportAdminActionError(AuditSource source, string message, string operation,
            string errorMessage = null, int? hResult = null, AuditUser auditUser = null);

        /// <summary>
        /// Takes the failure as an Exception instead of an error message and hResult.
        /// </summary>
        void ReportAdminActionError(AuditSource source, string message, string operation, Exception exception,
            AuditUser auditUser = null);

        void ReportDataAccess(AuditSource source, string message, string data = null);
        void ReportDataAccess(AuditSource source, AuditUser user, string message, string data = null);

        /// <summary>
        /// Unlike ReportDataAccess, the data argument is required here, and the user is an optional
        /// trailing argument.
        /// </summary>
        void ReportDataAccessError(AuditSource source, string message, string data,
            string errorMessage = null, int? hResult = null, AuditUser auditUser = null);

        void ReportRunScript(AuditSource source, string script, string parameters);
        void ReportSendEmailMessage(AuditSource source, EmailMessage emailMessage, Exception exception = null);

        void ReportCopyToOutputFolder(AuditSource source,
            IEnumerable<AuditOutputObject> outputObjects, Exception exception = null);
    }
}
