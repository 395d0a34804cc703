/*
 * Contracts for reading package file info, with optional signature validation, checking whether a
 * satellite package can be installed into a folder, unpacking it there, and reading or parsing
 * satellite manifests from a folder or stream. The Try readers report failure through a nullable
 * result or a false return instead.
 */
using MelneRio.Agent.Configuration.PackageManagement.Models;

namespace MelneRio.Agent.Configuration.PackageManagement;

public interface IPackageParser
{
	PackageFileInfo? TryReadPackageInfo(string packageFilename, bool validateSignature);
	PackageFileInfo ReadPackageInfo(string packageFilename, bool validateSignature);

	Task<bool> CheckSatelliteInstallationSafeAsync(PackageFileInfo packageFile, string satelliteFolder,
		CancellationToken cancel);

	Task UnpackSatellitePackageAsync(PackageFileInfo packageFile, string satelliteFolder, CancellationToken cancel);
}

public interface ISatelliteManifestParser
{
	bool IsSatelliteSupported(SatelliteManifestInfo folderManifest);

	bool TryReadSatelliteManifest(string folder, out SatelliteManifestInfo? satelliteInfo);

	/// <summary>
	/// Throws when the folder holds no readable manifest.
	/// </summary>
	SatelliteManifestInfo ReadSatelliteManifest(string folder);

	SatelliteManifestInfo ParseManifest(Stream stream);
}
