// LocalWindowsAgentDeployer, LocalWindowsAgentPatcher, RemoteWindowsAgentDeployer import this namespace and take no type from it;
// declared empty so the using resolves.
namespace MelneRio.Agent.Deployment.Management.Security
{
}
