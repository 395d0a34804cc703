/*
 * Marks a pool task by whether it can be scheduled.
 */
namespace MelneRio.Collector
{
	public interface IPoolTask
	{
		bool Schedulable { get; }
	}
}
