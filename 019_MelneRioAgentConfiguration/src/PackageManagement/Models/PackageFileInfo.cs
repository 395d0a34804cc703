using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration.PackageManagement.Models;

/// <summary>
/// A satellite package file (zip) as read by IPackageParser; type, version and date are those of the manifest
/// of its main folder.
/// </summary>
public class PackageFileInfo
{
	public string PackageFileName { get; set; } = null!;

	public string ShortFileName => System.IO.Path.GetFileName(PackageFileName);

	public PackageFolderInfo MainFolder { get; set; } = null!;

	/// <summary>
	/// Whether the satellite of the package runs here (ISatelliteManifestParser.IsSatelliteSupported).
	/// </summary>
	public bool IsApplicable { get; set; }

	public SatelliteType Type => MainFolder.ManifestInfo.Type;

	public Version Version => MainFolder.ManifestInfo.Version;

	public DateTime Date => MainFolder.ManifestInfo.Date;

	public override string ToString() => $"{Type}[{Version}-{Date:u}] \"{ShortFileName}\"";
}
