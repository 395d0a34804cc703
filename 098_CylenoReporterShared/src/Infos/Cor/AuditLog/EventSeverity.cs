/*
 * Audit event severities; Information is 0 here but 1 in NotificationSeverity.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
    public enum EventSeverity
    {
        Information = 0,
        Warning = 1,
        Error = 2
    }
}
