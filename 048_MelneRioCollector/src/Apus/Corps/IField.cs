/*
 * Exposes a single read-only value of type T.
 */
namespace MelneRio.Collector.Apus.Corps;

public interface IField<T>
{
    T Value { get; }
}
