using System.Threading.Tasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

/// <summary>
/// Intended for services that wrap <see cref="IAgentDeploymentManager"/> into background services.
/// </summary>
public interface IAgentDeploymentService
{
    /// <summary>
    /// Lets a hosting layer start and stop deployment processing.
    /// </summary>
    Task StartAsync();

    Task StopAsync();
}
