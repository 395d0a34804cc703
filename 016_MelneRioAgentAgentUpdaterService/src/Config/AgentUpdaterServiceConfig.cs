/*
 * Holds the options for the updater service satellite. Callers can override the defaults, which
 * are broker polling every 10 seconds and the database file name from AgentUpdaterConstants.
 */
using MelneRio.Agent.AgentUpdaterService.Interface;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.AgentUpdaterService.Config;

public class AgentUpdaterServiceConfig : SatelliteConfig
{
    public TimeSpan TaskBrokerPollingInterval { get; set; } = TimeSpan.FromSeconds(10);

    public string DatabaseName { get; set; } = AgentUpdaterConstants.DbFileName;

    public AgentUpdaterServiceConfig()
    {
        // The constructor fixes the inherited satellite type to the updater package's value.
        SatelliteType = AgentUpdaterPackage.SatelliteType;
    }

    /// <summary>
    /// No default is set here; RootDeploymentDirectoryProvider turns this value into the root
    /// deployment directory string.
    /// </summary>
    public CrossPlatformPath DeploymentFolder { get; set; }
}
