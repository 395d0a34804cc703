/*
 * Exposes the current AgentStatusInfo and raises events when that status or the AgentWorkMode
 * changes.
 */
using System;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;

namespace MelneRio.Agent.Core;

public interface IAgentStatusInfoNotifier
{
    AgentStatusInfo AgentStatusInfo { get; }

    event Action<AgentStatusInfo> AgentStatusInfoChangedEvent;
    event Action<AgentWorkMode> AgentWorkModeChangedEvent;
}
