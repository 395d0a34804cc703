using MelneRio.Agent.Interface.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Core;

/// <summary>
/// Status provider which can provide an actual information about the agent and its satellites
/// </summary>
public interface IAgentStatusProvider
{
    /// <summary>
    /// The caller passes whether the host link is up, so the status reflects it.
    /// </summary>
    Task<AgentStatusInfo> GetAgentStatusInfoAsync(bool connectedToHost, CancellationToken cancel);

    Task<ICollection<SatelliteStatusInfo>> GetSatellitesStatusesInfoAsync(CancellationToken cancel);
}
