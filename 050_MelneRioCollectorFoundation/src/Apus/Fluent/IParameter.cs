/*
 * Indexer that takes a parameter key and a value and returns a T.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public interface IParameter<T> {
  T this[object parameter, object value] { get; }
}
