/*
 * Creates a T asynchronously, optionally with cancellation and a chosen TaskScheduler.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public interface ICreate<T> {
  Task<T> Create();
  Task<T> Create(CancellationToken cancellation);
  Task<T> Create(TaskScheduler scheduler, CancellationToken cancellation);
}
