/*
 * Internal check for an agent already installed on a host; the Linux variant is asynchronous,
 * cancellable and also takes a trusted certificate thumbprint.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Shell;

interface IAgentPresenceDetector
{
    bool IsWindowsAgentInstalled(string hostname, string username, string password);
    Task<bool> IsLinuxAgentInstalledAsync(
        string hostname,
        string trustedCertificateThumbprint,
        string username,
        string password,
        CancellationToken cancel);
}
