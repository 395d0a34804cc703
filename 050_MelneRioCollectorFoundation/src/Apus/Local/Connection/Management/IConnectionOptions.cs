/*
 * Fluent step that applies an options object of type TO and returns TR.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public interface IConnectionOptions<TO, TR> {
  TR Options(TO options);
}
