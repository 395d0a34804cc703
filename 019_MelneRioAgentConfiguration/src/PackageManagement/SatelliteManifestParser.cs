using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration.PackageManagement;

/// <summary>
/// Reads a satellite's manifest.xml:
/// <code>
/// &lt;Manifest&gt;
///   &lt;Type&gt;LogAnalyzer&lt;/Type&gt;
///   &lt;Version&gt;1.2.3.4&lt;/Version&gt;
///   &lt;Date&gt;2024-01-02T03:04:05Z&lt;/Date&gt;   (UTC, optional)
///   &lt;Os&gt;Windows, Linux&lt;/Os&gt;                (optional: any)
/// &lt;/Manifest&gt;
/// </code>
/// </summary>
public class SatelliteManifestParser : ISatelliteManifestParser
{
	public const string ManifestFileName = "manifest.xml";

	public bool IsSatelliteSupported(SatelliteManifestInfo folderManifest)
	{
		// Any platform other than Linux counts as Windows, as CrossPlatformPath does.
		var currentOs = OperatingSystem.IsLinux() ? OsTypeEnum.Linux : OsTypeEnum.Windows;
		// Os holds flags, and a null Os means any platform. "Windows, Linux" sets both flags, so
		// on Linux (Windows|Linux) & Linux is not 0.
		return folderManifest.Os == null || (folderManifest.Os.Value & currentOs) != 0;
	}

	public bool TryReadSatelliteManifest(string folder, out SatelliteManifestInfo? satelliteInfo)
	{
		// Every failure, such as a missing file, bad XML, a missing Type or Version, or an
		// unparsable value, gives false and a null info.
		try
		{
			satelliteInfo = ReadSatelliteManifest(folder);
			return true;
		}
		catch (Exception)
		{
			satelliteInfo = null;
			return false;
		}
	}

	public SatelliteManifestInfo ReadSatelliteManifest(string folder)
	{
		using var stream = File.OpenRead(Path.Combine(folder, ManifestFileName));
		return ParseManifest(stream);
	}

	public SatelliteManifestInfo ParseManifest(Stream stream)
	{
		var root = XDocument.Load(stream).Root ?? throw new FormatException("Manifest is empty");

		// Only direct children of the root are read, and an absent element gives null.
		string? Value(string name) => root.Element(name)?.Value.Trim().EmptyToNull();

		var type = Value("Type") ?? throw new FormatException("Manifest has no Type");
		var version = Value("Version") ?? throw new FormatException("Manifest has no Version");
		var date = Value("Date");
		var os = Value("Os");

		// A missing Date becomes default(DateTime). A date without an offset is read as UTC, and
		// "2024-01-02T05:04:05+02:00" becomes 03:04:05 UTC. Version.Parse and Enum.Parse throw on
		// bad text.
		return new SatelliteManifestInfo
		{
			Type = new SatelliteType(type),
			Version = Version.Parse(version),
			Date = date == null
				? default
				: DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal),
			Os = os == null ? null : Enum.Parse<OsTypeEnum>(os, ignoreCase: true)
		};
	}
}
