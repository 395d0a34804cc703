/*
 * Exposes a settable value of type T beside a read-only default.
 */
namespace MelneRio.Collector.Apus.Corps;

public interface IParameter<T>
{
    T Value { get; set; }
    T Default { get; }
}
