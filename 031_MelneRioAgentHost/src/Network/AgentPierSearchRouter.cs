/*
 * Narrows the candidate endpoints for a pier name to those tagged with the agent id embedded in
 * that name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using Cyleno.Communication.NamedPier;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Network;

public class AgentPierSearchRouter : IPierSearchRouter
{
    private readonly Regex _agentIdRegex = new("Agent\\[(.+)\\]-", RegexOptions.Compiled);

    public AgentPierSearchRouter(ILogger logger)
    {
    }

    public List<ChannelEndPoint> Apply(IReadOnlyList<ChannelEndPoint> endpoints, string pierName)
    {
        // For "Agent[abc]-x" the greedy group captures "abc", and only endpoints whose AgentId tag
        // equals "abc" are kept; untagged endpoints are dropped.
        var rr = _agentIdRegex.Match(pierName);
        var targetAgentId = rr.Groups[1].Value;
        var res = endpoints.Where(x =>
        {
            string? cid;
            var pres = x.Tags.TryGetValue("AgentId", out cid);
            return pres && cid == targetAgentId;
        }).ToList();
        return res;
    }
}
