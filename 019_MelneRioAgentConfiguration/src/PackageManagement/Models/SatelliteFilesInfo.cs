using System;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration.PackageManagement.Models;

/// <summary>
/// An installed satellite: its folder and manifest, whether the agent installed it (managed) or found it
/// preinstalled, and whether it runs here.
/// </summary>
public class SatelliteFilesInfo
{
	public SatelliteType Type { get; set; }

	public SatelliteManifestInfo ManifestInfo { get; set; } = null!;

	public string ServiceFolder { get; set; } = null!;

	public bool ManagedInstallation { get; set; }

	public bool IsApplicable { get; set; }

	/// <summary>
	/// Whether the folder still holds the satellite found there: its manifest.xml names the same type, version
	/// and build date. What fails is logged on logOp.
	/// </summary>
	public bool ValidateIntegrity(LoggerOperation logOp)
	{
		try
		{
			var manifest = new SatelliteManifestParser().ReadSatelliteManifest(ServiceFolder);
			if (SatelliteManifestVersionComparer.Inst.Compare(manifest, ManifestInfo) == 0 && manifest.Type == Type)
				return true;
			logOp.LogWarning($"Folder \"{ServiceFolder}\" holds {manifest}, not {ManifestInfo}");
		}
		catch (Exception ex)
		{
			logOp.LogWarning($"Manifest of \"{ServiceFolder}\" is not readable: {ex.Message}");
		}
		return false;
	}

	/// <summary>
	/// Whether none of the critical files of the folder is empty (as a broken copy leaves them): manifest.xml
	/// and, with includeAssemblies, the programs, libraries and runtime configurations at the folder's top.
	/// What fails is logged on logOp.
	/// </summary>
	public bool ValidateCriticalFileSizes(bool includeAssemblies, LoggerOperation logOp)
	{
		var critical = new[] { Path.Combine(ServiceFolder, SatelliteManifestParser.ManifestFileName) }.AsEnumerable();
		if (includeAssemblies)
		{
			critical = critical.Concat(Directory.EnumerateFiles(ServiceFolder)
				.Where(f => f.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
				            || f.EndsWith(".runtimeconfig.json", StringComparison.OrdinalIgnoreCase)));
		}

		var empty = critical.Where(f => !File.Exists(f) || new FileInfo(f).Length == 0).ToList();
		foreach (var file in empty)
			logOp.LogWarning($"Critical file is missing or empty: \"{file}\"");
		return empty.Count == 0;
	}

	public override string ToString() => $"{ManifestInfo} \"{ServiceFolder}\"{(ManagedInstallation ? "" : " preinstalled")}{(IsApplicable ? "" : " not applicable")}";
}
