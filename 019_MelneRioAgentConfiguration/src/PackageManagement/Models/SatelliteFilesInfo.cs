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

	public override string ToString() => $"{ManifestInfo} \"{ServiceFolder}\"{(ManagedInstallation ? "" : " preinstalled")}{(IsApplicable ? "" : " not applicable")}";
}
