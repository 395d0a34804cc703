/*
 * Carries the OS family and current version of the agent asking for packages.
 */
namespace MelneRio.Agent.Deployment.Distribution.Models;

public class AgentDistributionPackageRequest(OsFamily osFamily, Version currentVersion)
{
	public OsFamily OsFamily { get; } = osFamily;

	public Version CurrentVersion { get; } = currentVersion;
}
