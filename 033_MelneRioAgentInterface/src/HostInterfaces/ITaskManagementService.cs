/*
 * Declares a service with asynchronous start and stop, neither of which takes a cancellation
 * token.
 */
using System.Threading.Tasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface ITaskManagementService
{
    
    Task StartAsync();
    
    Task StopAsync();
}
