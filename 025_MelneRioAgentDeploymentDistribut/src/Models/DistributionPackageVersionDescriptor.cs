namespace MelneRio.Agent.Deployment.Distribution.Models;

/// <summary>
/// Describes metadata for a package intended for distribution.
/// </summary>
[Serializable]
public class DistributionPackageVersionDescriptor
{
	/// <summary>
	/// Gets or sets the version of the metadata descriptor format.
	/// </summary>
	public DistributionPackageVersionDescriptorVersion DescriptorVersion { get; set; }

	/// <summary>
	/// Gets or sets the version of the package.
	/// </summary>
	public Version PackageVersion { get; set; }
}
