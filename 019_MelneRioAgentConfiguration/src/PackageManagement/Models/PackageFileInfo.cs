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

	/// <summary>
	/// The manifest of the package's main folder.
	/// </summary>
	public SatelliteManifestInfo ManifestInfo
	{
		get => MainFolder.ManifestInfo;
		set => MainFolder.ManifestInfo = value;
	}

	/// <summary>
	/// The MD5 hash (hex) that the supplier of the package gave for it; null when it came with none.
	/// </summary>
	public string? Result { get; set; }

	/// <summary>
	/// Whether the package file's MD5 hash is the one in Result.
	/// </summary>
	public bool ValidateByMd5()
	{
		using var stream = System.IO.File.OpenRead(PackageFileName);
		var hash = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(stream));
		return string.Equals(hash, Result?.Trim(), StringComparison.OrdinalIgnoreCase);
	}

	public override string ToString() => $"{Type}[{Version}-{Date:u}] \"{ShortFileName}\"";
}
