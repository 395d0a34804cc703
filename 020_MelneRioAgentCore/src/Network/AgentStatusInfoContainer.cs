/*
 * Holds the current agent status as one shared snapshot and replaces it atomically when a
 * different status arrives. After the swap it raises a status-changed event, and a work-mode event
 * if the mode changed. A work-mode update is turned into a full status by cloning the current
 * snapshot and changing only its mode. Readers get the snapshot reference without any lock.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using MelneRio.Logging;
using MelneRio.Logging.Extensions;

namespace MelneRio.Agent.Core.Network;


public class AgentStatusInfoContainer : IAgentWorkModeObserver, IAgentStatusInfoObserver, IAgentStatusInfoNotifier
{
    private readonly ILogger _logger;
    /// <summary>
    /// This class replaces the snapshot object rather than editing it, so a reader holding the old
    /// reference keeps a consistent value.
    /// </summary>
    private volatile AgentStatusInfo _statusInfo;

    public AgentStatusInfoContainer(ILogger<AgentStatusInfoContainer> logger)
    {
        _logger = logger;
        _statusInfo = new AgentStatusInfo();
    }

    public AgentStatusInfo AgentStatusInfo => _statusInfo;

    public event Action<AgentStatusInfo> AgentStatusInfoChangedEvent;
    public event Action<AgentWorkMode> AgentWorkModeChangedEvent;

    public void OnAgentWorkModeChanged(AgentWorkMode agentWorkMode)
    {
        var tmp = _statusInfo;
        if (tmp.AgentWorkMode == agentWorkMode)
        {
            return;
        }
        // Cloning leaves the shared snapshot untouched; only the copy gets the new mode before it
        // goes through the normal swap path.
        var newStatus = tmp.Clone();
        newStatus.AgentWorkMode = agentWorkMode;
        OnAgentStatusInfoChanged(newStatus);
    }
    
    public void OnAgentStatusInfoChanged(AgentStatusInfo agentStatusInfo)
    {
        using var op = _logger.Operation($"{agentStatusInfo}", LogLevel.Trace);

        try
        {
            AgentStatusInfo tmp;
            // If another thread swapped _statusInfo between the read and CompareExchange, the loop
            // re-reads and compares again. An incoming status that Equals the current one ends the
            // call with no events.
            do
            {
                tmp = _statusInfo;                
                if (tmp.Equals(agentStatusInfo))
                {
                    return;
                }
            }
            while (Interlocked.CompareExchange(ref _statusInfo, agentStatusInfo, tmp) != tmp);
            
            AgentStatusInfoChangedEvent?.Invoke(agentStatusInfo);
            // tmp is the snapshot that was actually replaced, so the mode comparison is against
            // the true previous state.
            if (tmp.AgentWorkMode != agentStatusInfo.AgentWorkMode)
            {
                AgentWorkModeChangedEvent?.Invoke(agentStatusInfo.AgentWorkMode);
            }
        }
        catch (Exception ex)
        {
            // A handler exception is logged on the operation and rethrown, but the new status is
            // already stored.
            op.SetErrorResult(ex);
            throw;
        }
    }
}
