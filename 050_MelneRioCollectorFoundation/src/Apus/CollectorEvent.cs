/*
 * Declares an empty abstract base type for the events a Collector raises.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class CollectorEvent
{
}
