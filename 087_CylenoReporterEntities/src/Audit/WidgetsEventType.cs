/*
 * Widget actions stored in AuditWidgetsEvent.EventType, numbered from zero upward.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    public enum WidgetsEventType
    {
        Unknown,

        Create,

        Delete,

        Modify,

        DataUpdate,

        Schedule,

        DataRequest
    }
}
