using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration.PackageManagement.Models;

/// <summary>
/// The content of a satellite's manifest.xml: what the satellite is, its version and build date, and the
/// operating systems it runs on (null: any).
/// </summary>
public class SatelliteManifestInfo
{
	public SatelliteType Type { get; set; }

	public Version Version { get; set; } = null!;

	/// <summary>
	/// Creation date of the satellite build in UTC.
	/// </summary>
	public DateTime Date { get; set; }

	public OsTypeEnum? Os { get; set; }

	public override string ToString() => $"{Type}[{Version}-{Date:u}]";
}
