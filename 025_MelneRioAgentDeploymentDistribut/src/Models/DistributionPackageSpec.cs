namespace MelneRio.Agent.Deployment.Distribution.Models;

/// <summary>
/// Represents information for a known distribution package.
/// </summary>
internal class DistributionPackageSpec
{
	private DistributionPackageSpec(
		string packageName,
		string packageFile,
		string location,
		OsFamily osFamily,
		string packageVersionDescriptorFile,
		bool isOptional = false)
	{
		PackageName = packageName;
		PackageFile = packageFile;
		Location = location;
		OsFamily = osFamily;
		PackageVersionDescriptorFile = packageVersionDescriptorFile;
		IsOptional = isOptional;
	}

	/// <summary>
	/// Gets the human-readable name of the package.
	/// </summary>
	public string PackageName { get; }

	/// <summary>
	/// Gets the filename of the package installation file.
	/// </summary>
	public string PackageFile { get; }

	/// <summary>
	/// Gets the relative location of the package inside the package repository.
	/// The path is relative to the configured package directory setting.
	/// </summary>
	public string Location { get; }

	/// <summary>
	/// Gets the operation system family the package is intended for.
	/// </summary>
	public OsFamily OsFamily { get; }

	/// <summary>
	/// Gets the filename of the package's version descriptor file (.version.json).
	/// Note: the version descriptor can be located anywhere inside the parent directory,
	/// for example different methods could check for nested locations in nested sub-directories.
	/// </summary>
	public string PackageVersionDescriptorFile { get; }

	/// <summary>
	/// Gets a value indicating whether the package is optional, or required.
	/// </summary>
	public bool IsOptional { get; }

	/// <summary>
	/// Required Windows installer; a missing version descriptor is logged as a warning.
	/// </summary>
	internal static readonly DistributionPackageSpec MsiPackage = new(
		packageName: "Cyleno Analytics Service Windows Installer Package",
		packageFile: "MelneRio.Agent.x64.msi",
		location: "",
		osFamily: OsFamily.Windows,
		packageVersionDescriptorFile: "msi.version.json");

	/// <summary>
	/// Optional Windows patch, so a missing descriptor file is not logged.
	/// </summary>
	internal static readonly DistributionPackageSpec MspPackage = new(
		packageName: "Cyleno Analytics Service Windows Patch",
		packageFile: "MelneRio.Agent.x64.msp",
		location: "",
		osFamily: OsFamily.Windows,
		packageVersionDescriptorFile: "msp.version.json",
		isOptional: true);

	internal static readonly DistributionPackageSpec RpmPackage = new(
		packageName: "Cyleno Analytics Service Linux Package",
		packageFile: "cyleno-analytics.el9.x86_64.rpm",
		location: "",
		osFamily: OsFamily.Linux,
		packageVersionDescriptorFile: "rpm.version.json");

	/// <summary>
	/// Full installers only; GetAvailablePackagesAsync wraps these as DistributionPackageInfo, not
	/// as patches.
	/// </summary>
	internal static readonly DistributionPackageSpec[] All = [MsiPackage, RpmPackage];

	/// <summary>
	/// Patch packages, kept apart so they become PatchingPackageInfo with patch applicability
	/// rules.
	/// </summary>
	internal static readonly DistributionPackageSpec[] Patches = [MspPackage];
}
