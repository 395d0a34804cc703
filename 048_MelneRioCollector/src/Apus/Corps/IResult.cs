/*
 * Exposes a single read-only result value of type T.
 */
namespace MelneRio.Collector.Apus.Corps;

public interface IResult<T>
{
    T Value { get; }
}
