/*
 * COM-visible, settable record of a guest agent: id, host name, registration time, and certificate
 * type and acceptance status as integers.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell;

[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("6FE8CA90-F32F-47F7-880F-770759AA1E81")]
public interface IGuestAgentInfo
{
    Guid AgentId { get; set; }
    string HostName { get; set; }
    DateTime RegistrationTime { get; set; }
    int CertificateType { get; set; }
    int AcceptanceStatus { get; set; }
}
