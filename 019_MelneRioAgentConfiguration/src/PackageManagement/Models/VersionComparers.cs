using System;
using System.Collections.Generic;

namespace MelneRio.Agent.Configuration.PackageManagement.Models;

/// <summary>
/// Orders satellite manifests by version, then by build date (a rebuild of the same version is newer).
/// </summary>
public class SatelliteManifestVersionComparer : IComparer<SatelliteManifestInfo>
{
	public static readonly SatelliteManifestVersionComparer Inst = new();

	public int Compare(SatelliteManifestInfo? x, SatelliteManifestInfo? y)
	{
		if (x == null || y == null)
			return x == y ? 0 : x == null ? -1 : 1;
		var byVersion = x.Version.CompareTo(y.Version);
		return byVersion != 0 ? byVersion : x.Date.CompareTo(y.Date);
	}
}

/// <summary>
/// Orders installed satellites by their manifests.
/// </summary>
public class SatelliteVersionComparer : IComparer<SatelliteFilesInfo>
{
	public static readonly SatelliteVersionComparer Inst = new();

	public int Compare(SatelliteFilesInfo? x, SatelliteFilesInfo? y)
		=> SatelliteManifestVersionComparer.Inst.Compare(x?.ManifestInfo, y?.ManifestInfo);
}

/// <summary>
/// Orders package files by the manifests of their main folders.
/// </summary>
public class PackageFileVersionComparer : IComparer<PackageFileInfo>
{
	public static readonly PackageFileVersionComparer Inst = new();

	public int Compare(PackageFileInfo? x, PackageFileInfo? y)
		=> SatelliteManifestVersionComparer.Inst.Compare(x?.MainFolder.ManifestInfo, y?.MainFolder.ManifestInfo);
}
