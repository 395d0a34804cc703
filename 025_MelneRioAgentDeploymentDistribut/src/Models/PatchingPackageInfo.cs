/*
 * Patch variant of a distribution package with a stricter applicability rule.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Distribution.Models;

/// <summary>
/// Represents a Windows Patching package
/// </summary>
public record PatchingPackageInfo(
	string PackageName,
	Version Version,
	OsFamily OsFamily,
	string Location,
	string PackageFileName) : DistributionPackageInfo(
	PackageName,
	Version,
	OsFamily,
	Location,
	PackageFileName)
{
	/// <summary>
	/// Applies only to an older agent on the same major.minor line. Patch 3.2.5 fits agent 3.2.4,
	/// but not 3.1.9 or 3.2.5.
	/// </summary>
	public override bool CanApply(AgentStatusInfo agentInfo)
	{
		return agentInfo.Version.Major == Version.Major
		       && agentInfo.Version.Minor == Version.Minor
		       && agentInfo.Version < Version;
	}
}
