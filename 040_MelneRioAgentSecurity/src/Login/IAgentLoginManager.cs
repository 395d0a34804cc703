/*
 * Tracks agent login state: log in with a certificate and host name, and check or log out by
 * instance id, each reporting success as a bool.
 */
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Login;

interface IAgentLoginManager
{
    bool IsLoggedIn(AgentInstanceId agentInstanceId);
    bool LogIn(X509Certificate2 certificate, string hostName);
    bool LogOut(AgentInstanceId agentInstanceId);
}
