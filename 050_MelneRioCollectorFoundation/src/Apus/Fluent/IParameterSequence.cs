/*
 * Indexer that takes a parameter key and a function transforming a Sequence, returning a T.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public interface IParameterSequence<T> {
  T this[object parameter, Func<Sequence, Sequence> sequence] { get; }
}
