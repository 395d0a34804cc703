/*
 * Fluent setter for a timeout span that returns TR for chaining.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public interface IConnectionTimeout<TR> {
  TR Timeout(TimeSpan span);
}
