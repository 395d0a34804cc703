/*
 * Immutable pair of host name and port, set once by the constructor.
 */
namespace MelneRio.Agent.Security.Models;

public class AgentHostInfo
{
    public string HostName { get; }

    public int Port { get; }

    public AgentHostInfo(string hostName, int port)
    {
        HostName = hostName;
        Port = port;
    }
}
