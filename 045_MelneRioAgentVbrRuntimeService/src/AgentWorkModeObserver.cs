/*
 * Turns agent work-mode changes into the runtime service manager's hold flag. Entering OnHold
 * pauses polling and cancels the current pass's token, and any other mode clears the hold.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Enums;

namespace MelneRio.Agent.VbrRuntimeService;

public class AgentWorkModeObserver : IAgentWorkModeObserver
{
	private readonly IRuntimeServiceManager _runtimeServiceManager;
	private readonly ILogger<AgentWorkModeObserver> _logger;

	public AgentWorkModeObserver(IRuntimeServiceManager runtimeServiceManager, ILogger<AgentWorkModeObserver> logger) {
		_runtimeServiceManager = runtimeServiceManager;
		_logger = logger;
	}

	public void OnAgentWorkModeChanged(AgentWorkMode agentWorkMode)
	{
		_runtimeServiceManager.SetOnHold(agentWorkMode == AgentWorkMode.OnHold);
	}
}
