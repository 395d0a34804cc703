/*
 * An IField that also carries a read-only Name.
 */
namespace MelneRio.Collector.Foundation.Apus.Storage;

public interface INamedField : IField {
  string Name { get; }
}
