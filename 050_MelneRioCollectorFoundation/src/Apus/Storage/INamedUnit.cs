/*
 * Anything that exposes a read-only Name string.
 */
namespace MelneRio.Collector.Foundation.Apus.Storage;

public interface INamedUnit {
  string Name { get; }
}
