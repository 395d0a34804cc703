/*
 * Indexer that takes a single switch object and returns a T.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public interface ISwitch<T> {
  T this[object @switch] { get; }
}
