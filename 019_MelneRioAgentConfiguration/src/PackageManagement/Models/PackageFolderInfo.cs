namespace MelneRio.Agent.Configuration.PackageManagement.Models;

/// <summary>
/// The folder of a package file that holds the satellite (the one with manifest.xml) and its manifest.
/// </summary>
public class PackageFolderInfo
{
	/// <summary>
	/// The folder's path inside the package, with '/' separators; empty for the package root.
	/// </summary>
	public string Path { get; set; } = string.Empty;

	public SatelliteManifestInfo ManifestInfo { get; set; } = null!;
}
