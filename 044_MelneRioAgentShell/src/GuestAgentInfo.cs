using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell;

/// <summary>
/// COM copy of a guest agent the host knows (GetGuestAgents); the status fields hold the enums' numbers.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class GuestAgentInfo : IGuestAgentInfo
{
    public GuestAgentInfo(Interface.Models.GuestAgentInfo other)
    {
        AgentId = other.AgentInstanceId.Value;
        HostName = other.Host;
        RegistrationTime = other.RegistrationTime;
        CertificateType = (int)other.CertificateType;
        AcceptanceStatus = (int)other.AcceptanceStatus;
    }

    public Guid AgentId { get; set; }
    public string HostName { get; set; }
    public DateTime RegistrationTime { get; set; }
    public int CertificateType { get; set; }
    public int AcceptanceStatus { get; set; }
}
