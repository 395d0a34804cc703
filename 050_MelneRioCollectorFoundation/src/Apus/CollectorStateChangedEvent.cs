/*
 * Declares a collector event that exposes the new and the old CollectorState.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class CollectorStateChangedEvent : CollectorEvent
{
    public abstract CollectorState New { get; }
    public abstract CollectorState Old { get; }
}
