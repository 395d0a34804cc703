/*
 * Declares status changes for an agent task: completion, failure with error text and a reboot
 * flag, or setting the reboot flag alone.
 */
using System;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentTaskStatusManager
{
    public void CompleteTask(Guid agentTaskId);

    public void FailTask(Guid agentTaskId, string exception, bool rebootRequired);

    public void SetRebootRequired(Guid agentTaskId, bool rebootRequired);
}
