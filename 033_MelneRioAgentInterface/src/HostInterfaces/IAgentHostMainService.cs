using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

/// <summary>
/// Intended for services that wrap <see cref="Contracts.IAgentHostContract"/> into background services.
/// </summary>
public interface IAgentHostMainService
{
    /// <summary>
    /// Reflects whether StartAsync has completed and StopAsync has not since run.
    /// </summary>
    bool IsRunning { get; }

    Task StartAsync(CancellationToken cancel = default);

    Task StopAsync(CancellationToken cancel = default);

    /// <summary>
    /// Upgrades from the given package stream and returns the resulting package info.
    /// </summary>
    Task<HostPackageInfo> UpgradePackageAsync(Stream packageData, CancellationToken cancel = default);
}
