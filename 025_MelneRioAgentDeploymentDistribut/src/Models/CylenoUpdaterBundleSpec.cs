/*
 * Describes the file set of a Cyleno Updater bundle for the Linux agent RPM and for the Cyleno
 * Sentry RPM. Each factory passes a static file list to Create. For every entry, Create adds a
 * package file read from the given directory, plus a matching signature manifest with .vsentry
 * appended to both the source and target names. The result holds those two arrays and a flag that
 * turns off package file signature checks.
 */
using Newtonsoft.Json;

namespace MelneRio.Agent.Deployment.Distribution.Models;

/// <summary>
/// Describes a Cyleno Updater bundle structure.
/// </summary>
[Serializable]
public class CylenoUpdaterBundleSpec
{
	#region Static field

	private const string LinuxSubDirectory = "";
	private const string ManifestFileExtension = "vsentry";

	private const string RpmAgentPackageFileName = "cyleno-analytics.el9.x86_64.rpm";

	private const string RpmCylenoSentryPackageFileName = "cyleno-sentry.el9.x86_64.rpm";

	/// <summary>
	/// Gives the agent package name without the .rpm extension; the agent bundle name becomes
	/// "cyleno-analytics.el9.x86_64.bndl".
	/// </summary>
	private static readonly string RpmPackageNameConst =
		Path.GetFileNameWithoutExtension(RpmAgentPackageFileName);

	#endregion

	public CylenoUpdaterBundleSpec(string packageName, BundleFile[] packageFiles, BundleFile[] manifestFiles,
		bool disablePackageFilesSignatureCheck)
	{
		PackageName = packageName;
		PackageFiles = packageFiles;
		ManifestFiles = manifestFiles;
		DisablePackageFilesSignatureCheck = disablePackageFilesSignatureCheck;
	}

	/// <summary>
	/// The four agent files yield four package entries and four manifest entries.
	/// </summary>
	public static CylenoUpdaterBundleSpec CreateAgentBundle(string agentPackageDirectory,
		bool disableSignatureCheck = false)
	{
		return Create(
			RpmPackageNameConst + ".bndl",
			StaticAgentBundleFiles,
			agentPackageDirectory,
			disableSignatureCheck
		);
	}

	public static CylenoUpdaterBundleSpec CreateSentryBundle(string agentPackageDirectory,
		bool disableSignatureCheck = false)
	{
		// Unlike the agent bundle, this name keeps the .rpm extension, giving
		// "cyleno-sentry.el9.x86_64.rpm.bndl".
		return Create(
			RpmCylenoSentryPackageFileName + ".bndl",
			StaticSentryBundleFiles,
			agentPackageDirectory,
			disableSignatureCheck
		);
	}

	/// <summary>
	/// For example, sentry_bundle.yml yields a package entry mapped to bundle.yml and a manifest
	/// entry sentry_bundle.yml.vsentry mapped to bundle.yml.vsentry.
	/// </summary>
	private static CylenoUpdaterBundleSpec Create(string bundleName, BundleFile[] bundleFiles,
		string sourceFilesDirectory, bool disableSignatureCheck = false)
	{
		var packageFiles = new List<BundleFile>();
		var manifestFiles = new List<BundleFile>();

		foreach (var file in bundleFiles)
		{
			packageFiles.Add(new BundleFile(
				Path.Combine(sourceFilesDirectory, LinuxSubDirectory, file.SourceFileName),
				file.TargetFileName));

			manifestFiles.Add(new BundleFile(
				Path.Combine(sourceFilesDirectory, LinuxSubDirectory, file.SourceFileName + "." + ManifestFileExtension),
				file.TargetFileName + "." + ManifestFileExtension));
		}

		// Package and manifest arrays follow the order of bundleFiles, index for index.
		return new CylenoUpdaterBundleSpec(bundleName, packageFiles.ToArray(), manifestFiles.ToArray(),
			disableSignatureCheck);
	}

	public string PackageName { get; }
	public BundleFile[] PackageFiles { get; }
	public BundleFile[] ManifestFiles { get; }
	public bool DisablePackageFilesSignatureCheck { get; }

	/// <summary>
	/// Single-name entries keep the same file name inside the bundle.
	/// </summary>
	private static readonly BundleFile[] StaticAgentBundleFiles =
	[
		new("agent_setup.json.schema"),
		new("bundle.yml"),
		new("MelneRio.svg"),
		new(RpmAgentPackageFileName)
	];

	/// <summary>
	/// The sentry bundle renames its sentry_bundle.yml to bundle.yml, the same target name the
	/// agent bundle uses.
	/// </summary>
	private static readonly BundleFile[] StaticSentryBundleFiles =
	[
		new("sentry_bundle.yml", "bundle.yml"),
		new(RpmCylenoSentryPackageFileName)
	];
}

/// <summary>
/// Represents a single distribution file entry.
/// </summary>
[Serializable]
public record BundleFile
{
	/// <summary>
	/// Newtonsoft.Json uses this two-name constructor when deserializing, since the type has two
	/// public constructors.
	/// </summary>
	[JsonConstructor]
	public BundleFile(string sourceFileName, string targetFileName)
	{
		SourceFileName = sourceFileName;
		TargetFileName = targetFileName;
	}

	/// <summary>
	/// Shorthand for a file copied under its own name.
	/// </summary>
	public BundleFile(string sourceFileName) : this(sourceFileName, sourceFileName)
	{
	}

	/// <summary>
	/// Gets or sets the name of the local file.
	/// </summary>
	public string SourceFileName { get; set; }

	/// <summary>
	/// Gets or sets the name of the file.
	/// </summary>
	public string TargetFileName { get; set; }
}
