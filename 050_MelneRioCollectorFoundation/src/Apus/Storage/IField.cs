/*
 * Untyped field with a type name, indexed by ids, names or an object path, each returning a Field.
 */
namespace MelneRio.Collector.Foundation.Apus.Storage;

public interface IField {
  string TypeName { get; }
  Field this[params uint[] ids] { get; }
  Field this[params string[] names] { get; }
  Field this[params object[] path] { get; }
}
