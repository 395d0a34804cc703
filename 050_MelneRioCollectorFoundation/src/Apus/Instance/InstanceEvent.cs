/*
 * An empty abstract base for the events that Instance publishes through Events.
 */
namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class InstanceEvent
    {
    }
}
