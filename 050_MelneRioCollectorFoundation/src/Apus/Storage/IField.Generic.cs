/*
 * Typed field whose value can be read and set, created from a type name.
 */
namespace MelneRio.Collector.Foundation.Apus.Storage;

public interface IField<T> {
  T Value { get; set; }
  void Create(string type);
}
