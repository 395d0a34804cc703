/*
 * Retrieves agent host information asynchronously, and the token lets the caller cancel the
 * lookup.
 */
using MelneRio.Agent.Security.Models;
using System.Threading.Tasks;
using System.Threading;

namespace MelneRio.Agent.Security.Config;

public interface IAgentHostInfoProvider
{
    Task<AgentHostInfo> GetAgentHostInfoAsync(CancellationToken cancellation);
}
