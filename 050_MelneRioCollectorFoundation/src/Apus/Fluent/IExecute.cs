/*
 * Executes and yields a T asynchronously, optionally with cancellation and a chosen TaskScheduler.
 */
namespace MelneRio.Collector.Foundation.Apus.Fluent;

public interface IExecute<T> {
  Task<T> Execute();
  Task<T> Execute(CancellationToken cancellation);
  Task<T> Execute(TaskScheduler scheduler, CancellationToken cancellation);
}
