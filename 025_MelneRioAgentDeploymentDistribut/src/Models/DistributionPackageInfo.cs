/*
 * Package description returned by the distribution lookup, with a flat ToString and a
 * version-based applicability rule.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Distribution.Models;

/// <summary>
/// Represents information about distribution package.
/// </summary>
public record DistributionPackageInfo(string PackageName, Version Version, OsFamily OsFamily, string Location,
	string PackageFileName)
{
	public override string ToString()
	{
		return $"{nameof(PackageName)}: {PackageName}, {nameof(Version)}: {Version}, {nameof(OsFamily)}: {OsFamily}, {nameof(Location)}: {Location}, {nameof(PackageFileName)}: {PackageFileName}";
	}

	/// <summary>
	/// Compares only against the package's major.minor. Package 3.2.5 applies to agent 3.1.9 but
	/// not to agent 3.2.1.
	/// </summary>
	public virtual bool CanApply(AgentStatusInfo agentInfo)
	{
		return agentInfo.Version < new Version(Version.Major, Version.Minor);
	}
}
