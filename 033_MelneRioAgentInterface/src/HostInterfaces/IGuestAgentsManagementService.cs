namespace MelneRio.Agent.Interface.HostInterfaces;

/// <summary>
/// Intended for services that wrap <see cref="HostManagement.GuestAgentsManagementService"/> into background services.
/// </summary>
public interface IGuestAgentsManagementService
{
    /// <summary>
    /// Lets a hosting layer start and stop guest agent management.
    /// </summary>
    Task StartAsync();

    Task StopAsync();
}
