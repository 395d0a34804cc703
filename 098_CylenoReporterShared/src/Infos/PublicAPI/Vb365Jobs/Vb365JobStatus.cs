/*
 * Two identical enums of job states, numbered Stopped 1 through Queued 8 with Unknown at -1. The
 * second carries the schema name Vb365JobStatus. Because the numbering matches, a cast between
 * them keeps each state; a new member stays safe only if it is added to both at the same position.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    public enum Vb365JobStatus
    {
        Unknown = -1,
        Stopped = 1,
        Running,
        Success,
        Failed,
        Warning,
        NotConfigured,
        Disconnected,
        Queued
    }

    [CustomSwaggerSchema(Name = "Vb365JobStatus")]
    public enum Vb365JobStatus2
    {
        Unknown = -1,
        Stopped = 1,
        Running,
        Success,
        Failed,
        Warning,
        NotConfigured,
        Disconnected,
        Queued
    }
}
