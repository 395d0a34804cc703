/*
 * Lists the lifecycle states of a collector, ending with a faulted state.
 */
namespace MelneRio.Collector.Foundation.Apus;

public enum CollectorState
{
    Created,
    Stopping,
    Stopped,
    Starting,
    Started,
    Faulted
}
