/*
 * Keeps the agent work mode, which starts at Normal, and raises WorkModeChanged each time
 * ChangeMode stores a different value.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Logging.Extensions;
using MelneRio.Enums;

namespace MelneRio.Agent.Core.Network;

public class AgentWorkModeManager
{
    private readonly ILogger<AgentWorkModeManager> _logger;
    private readonly object _workModeLock = new object();
    
    public AgentWorkMode WorkMode { get; private set; } = AgentWorkMode.Normal;

    public AgentWorkModeManager(ILogger<AgentWorkModeManager> logger)
    {
        _logger = logger;
    }

    public event EventHandler<AgentWorkMode> WorkModeChanged;

    public void ChangeMode(AgentWorkMode mode)
    {
        // The unlocked check skips logging and locking when the mode is unchanged. The check is
        // repeated under the lock because another thread may have switched the mode in between.
        if (WorkMode == mode)
        {
            return;
        }

        using var op = _logger.Operation(mode.ToString());
        
        lock (_workModeLock)
        {
            if (WorkMode == mode)
            {
                return;
            }
            WorkMode = mode;
            
            // Handlers run inside the lock, so a handler that waits on another thread calling
            // ChangeMode would block.
            WorkModeChanged?.Invoke(this, mode);
        }
    }
}
