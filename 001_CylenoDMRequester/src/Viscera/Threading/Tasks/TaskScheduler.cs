/*
 * Base for this namespace's schedulers, with a factory for a new single-threaded one; inside this
 * namespace, the bare name TaskScheduler binds to this class.
 */
namespace Cyleno.DM.Requester.Viscera.Threading.Tasks;

internal abstract class TaskScheduler : System.Threading.Tasks.TaskScheduler
{
    internal static System.Threading.Tasks.TaskScheduler SingleThreaded(string? name = null)
        => new SingleThreadedTaskScheduler(name);
}
