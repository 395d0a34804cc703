/*
 * Declares an empty abstract base type for the events a Model publishes.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class ModelEvent
{
}
