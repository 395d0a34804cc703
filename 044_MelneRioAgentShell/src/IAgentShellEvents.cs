/*
 * Callback interface that a COM client implements to receive the shell's agent-connected,
 * agent-disconnected and collection-satellite-restarted notifications.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell;

[ComVisible(true)]
[Guid("9FCA46E7-1939-48A2-8A82-C819A862D4F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAgentShellEvents
{
    void OnAgentConnected(IAgentConnectedArgs args);
    void OnAgentDisconnected(Guid agentId);
    void OnCollectionSatelliteRestarted(Guid agentId);
}
