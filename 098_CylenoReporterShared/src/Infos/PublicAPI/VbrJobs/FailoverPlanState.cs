/*
 * Failover plan states, tagged with the schema name FailoverPlanState. Ready is 1, counting up to
 * Warning at 8, and Unknown is 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    [CustomSwaggerSchema(Name = "FailoverPlanState")]
    public enum FailoverPlanState
    {
        Unknown = 0,
        Ready = 1,
        InProgress,
        InUndoProgress,
        Success,
        Failed,
        UndoSuccess,
        UndoFailed,
        Warning
    }
}
