/*
 * Fluent step that takes a parameter and a value and returns the next sequence step.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public abstract class Sequence : IParameter<Sequence>
{
    public abstract Sequence this[object parameter, object value]
    {
        get;
    }
}
