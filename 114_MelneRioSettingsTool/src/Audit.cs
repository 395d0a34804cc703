/*
 * Sends each audit event to two sinks at once: the audit implementation and a syslog sender. Both
 * sinks and the reporting user are created on first use and then cached in static fields for the
 * rest of the process. Each public report method first resolves the calling method from the stack.
 * It then passes that source and the same user to both sinks, using the error variants when an
 * exception is supplied.
 */
using System.Diagnostics;
using System.Security.Principal;
using Audiit = MelneRio.Audit.Audit;

namespace MelneRio.SettingsTool;

/// <summary>
/// Wrapper around the <see cref="MelneRio.Audit.Audit"/> to simplify audit logging and to properly handle modules recursive usage.
/// </summary>
internal static class Audit
{
    private static Audiit? _impl;
    private static Audiit.User? _user;
    private static SysLogSender? _syslogSender;
        
    /// <summary>
    /// Built once. The four category flags are read from common settings only on this first access,
    /// so later changes to those settings do not change which events this instance emits.
    /// </summary>
    private static Audiit Impl
    {
        get
        {
            if (_impl is not null)
                return _impl;

            _impl = new Audiit();
            _impl.EnableSettingsChangeEvents(SelvoVio.CommonSettings.DataChangesAudit);
            _impl.EnableLogonEvents(SelvoVio.CommonSettings.LoginAudit);
            _impl.EnableAdminActionEvents(SelvoVio.CommonSettings.ActivitiesAudit);
            _impl.EnableDataAccessEvents(SelvoVio.CommonSettings.DataAccessAudit);
            return _impl;
        }
    }
        
    /// <summary>
    /// Uses the identity the process runs under. The SID is copied into a byte array sized by its
    /// BinaryLength, and the address is always the loopback value.
    /// </summary>
    private static Audiit.User User
    {
        get
        {
            if (_user is not null)
                return _user;
                
            var id = WindowsIdentity.GetCurrent();
            byte[] sid = new byte[id.UserSid().BinaryLength];

            id.UserSid().GetBinaryForm(sid, 0);
            _user = new Audiit.User
            {
                name = id.Name,
                sid = sid,
                address = "127.0.0.1"
            };
            return _user;
        }
    }
        
    private static SysLogSender SyslogSender
    {
        get
        {
            if (_syslogSender is not null)
                return _syslogSender;

            _syslogSender = new SysLogSender();
            return _syslogSender;
        }
    }
        
    /// <summary>
    /// Frame 0 is this method and frame 1 is the public report method, so frame 2 is the code that
    /// asked for the audit. The location is that method's declaring type full name plus its name,
    /// e.g. Namespace.Type.Method.
    /// </summary>
    private static Audiit.Source GetSource()
    {
        var frame = new StackTrace().GetFrame(2);
        var method = frame.GetMethod()!;
        var moduleName = method.Module.FullyQualifiedName;
        var location = method.DeclaringType?.FullName + "." + method.Name;

        return new Audiit.Source
        {
            moduleName = moduleName,
            location = location,
        };
    }

    /// <summary>
    /// With an exception, the audit error call receives only its HResult and Message, while the
    /// syslog sender receives the exception object itself.
    /// </summary>
    public static void TryReportSettingsChange(string message, string component, IEnumerable<Audiit.NamedValueChange>? changes, Exception? exception = null)
    {
        var source = GetSource();
        if (exception == null)
        {
            Impl.TryReportSettingsChange(source, User, message, component, changes);
            SyslogSender.AddSettingsChangeMessage(source, User, component, message, changes);
            
        }
        else
        {
            Impl.TryReportSettingsChangeError(source, User, message, component, changes, exception.HResult, exception.Message);
            SyslogSender.AddSettingsChangeMessage(source, User, component, message, changes, exception);
        }
    }

    public static void TryReportAdminAction(string message, string operation, Exception? exception = null)
    {
        var source = GetSource();
        if (exception == null)
        {
            Impl.TryReportAdminAction(source, User, message, operation);
            SyslogSender.AddAdmingActionMessage(source, User, message, operation);
        }
        else
        {
            Impl.TryReportAdminActionError(source, User, message, operation, exception.HResult, exception.Message);
            SyslogSender.AddAdmingActionMessage(source, User, message, operation, exception);
        }
    }
}
