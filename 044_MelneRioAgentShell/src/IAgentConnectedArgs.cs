/*
 * COM-visible description of a newly connected agent, passed to OnAgentConnected handlers: its id
 * and host name, plus Em and Vbr installation flags, versions, ids and HA role.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell;

[ComVisible(true)]
[Guid("1A6E391B-A701-4EA0-8128-F34BD006376A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAgentConnectedArgs
{
    Guid AgentId { get; }
    string Hostname { get; }
    bool EmInstalled { get; }
    string EmVersion { get; }
    Guid EmInstallationId { get; }
    bool VbrInstalled { get; }
    string VbrVersion { get; }
    Guid VbrDbInstanceId { get; }
    Guid VbrInstallationId { get; }
    bool IsVbrHaPrimaryRole { get; }
    bool IsVbrHaEnabled { get; }
}
