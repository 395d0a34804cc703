/*
 * Internal instance contract with a single synchronous Free method.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Instance;

internal interface IInstance {
  void Free();
}
