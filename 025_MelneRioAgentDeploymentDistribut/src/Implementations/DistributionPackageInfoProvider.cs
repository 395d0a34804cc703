/*
 * Finds which known distribution packages exist under the configured package directory and reports
 * each one with a version. GetAvailablePackagesAsync walks the full-package specs first and then
 * the patch specs. For each package file it finds, the version comes from a JSON descriptor, but
 * only after that descriptor's separate .vsentry signature file validates. A missing, unsigned or
 * unverifiable descriptor falls back to ProductVersions.Current, so the package is still reported.
 * A descriptor that passes the signature check but fails to parse throws out of the whole scan.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Distribution.Implementations;

/// <summary>
/// Provides information about distribution packages for product deployment.
/// </summary>
internal class DistributionPackageInfoProvider : IDistributionPackageInfoProvider
{
	/// <summary>
	/// Created here rather than injected; it has no state and reads one file per call.
	/// </summary>
	private readonly DistributionPackageVersionDescriptorFileReader _versionDescriptorReader;
	private readonly ILogger<DistributionPackageInfoProvider> _logger;
	private readonly IPathResolver _pathResolver;
	private readonly ICylenoSentryInitializer _cylenoSentryInitializer;

	public DistributionPackageInfoProvider(
		ILogger<DistributionPackageInfoProvider> logger,
		IPathResolver pathResolver,
		ICylenoSentryInitializer cylenoSentryInitializer)
	{
		_logger = logger;
		_pathResolver = pathResolver;
		_versionDescriptorReader = new DistributionPackageVersionDescriptorFileReader();
		_cylenoSentryInitializer = cylenoSentryInitializer;
	}

	/// <inheritdoc />
	public async Task<IReadOnlyCollection<DistributionPackageInfo>> GetAvailablePackagesAsync(
		AgentDeploymentConfig config,
		CancellationToken cancellationToken)
	{
		var result = new List<DistributionPackageInfo>();
		var packageDir = _pathResolver.GetAbsolute(config.AgentPackageDirectory);

		_logger.LogTrace("Package root directory: " + packageDir);

		// Full packages come before patches in the result. Cancellation is checked after each
		// spec, not during the file checks.
		foreach (var packageInfo in DistributionPackageSpec.All)
		{
			var packageInfoItem = await GetPackageInfoAsync(packageDir, packageInfo, cancellationToken);
			if (packageInfoItem != null)
			{
				result.Add(packageInfoItem);
			}

			cancellationToken.ThrowIfCancellationRequested();
		}

		foreach (var packageInfo in DistributionPackageSpec.Patches)
		{
			var packageInfoItem = await GetPatchPackageInfoAsync(packageDir, packageInfo, cancellationToken);
			if (packageInfoItem != null)
			{
				result.Add(packageInfoItem);
			}

			cancellationToken.ThrowIfCancellationRequested();
		}

		return result;
	}

	private async Task<DistributionPackageInfo?> GetPackageInfoAsync(
		string baseDirectory,
		DistributionPackageSpec spec,
		CancellationToken cancellationToken)
	{
		// The package file is looked up directly in the package directory. The descriptor path
		// also includes spec.Location.
		var packagePath = Path.Combine(baseDirectory, spec.PackageFile);
		if (!File.Exists(packagePath))
		{
			return null;
		}

		var descriptor = await GetPackageVersionDescriptorAsync(baseDirectory, spec, cancellationToken);
		// With no usable descriptor, the package is still reported and stamped with the running
		// product version.
		var packageVersion = descriptor?.PackageVersion ?? ProductVersions.Current;
		return new DistributionPackageInfo(spec.PackageName, packageVersion, spec.OsFamily, spec.Location, spec.PackageFile);
	}

	private async Task<DistributionPackageInfo?> GetPatchPackageInfoAsync(
		string baseDirectory,
		DistributionPackageSpec spec,
		CancellationToken cancellationToken)
	{
		var packagePath = Path.Combine(baseDirectory, spec.PackageFile);
		if (!File.Exists(packagePath))
		{
			return null;
		}

		var descriptor = await GetPackageVersionDescriptorAsync(baseDirectory, spec, cancellationToken);
		var packageVersion = descriptor?.PackageVersion ?? ProductVersions.Current;
		// Returning the patch subtype makes CanApply use the same-major-minor rule for this entry.
		return new PatchingPackageInfo(spec.PackageName, packageVersion, spec.OsFamily, spec.Location,
			spec.PackageFile);
	}

	private async Task<DistributionPackageVersionDescriptor?> GetPackageVersionDescriptorAsync(string baseDirectory,
		DistributionPackageSpec packageSpec, CancellationToken cancellationToken)
	{
		// The signature file is this same path with .vsentry appended, for example
		// msi.version.json.vsentry for the MSI descriptor.
		var path = Path.Combine(baseDirectory, packageSpec.Location, packageSpec.PackageVersionDescriptorFile);
		if (File.Exists(path))
		{
			if (await ValidateFileSignature(packageSpec.PackageVersionDescriptorFile, path, cancellationToken))
			{
				// Parse errors from the reader are not caught here and reach the caller.
				return await _versionDescriptorReader.ReadFromFileAsync(path, cancellationToken);
			}
			else
			{
				_logger.LogWarning("Failed to validate package version descriptor " + path);
			}
		}
		else if (!packageSpec.IsOptional)
		{
			// Optional specs such as the MSP patch skip this warning, so a missing patch
			// descriptor produces no log.
			_logger.LogWarning("Cannot find distribution package descriptor file at " + path);
		}

		return null;
	}

	private async Task<bool> ValidateFileSignature(string fileName, string path, CancellationToken cancellationToken)
	{
		string manifestPath = path + ".vsentry";
		if (!File.Exists(manifestPath))
		{
			_logger.LogError("Cyleno Sentry signature file " + manifestPath + " was not found");
			return false;
		}

		string manifestJson;
		try
		{
			manifestJson = await File.ReadAllTextAsync(manifestPath, cancellationToken);
		}
		catch (Exception e)
		{
			_logger.LogError(e, "Failed to read Cyleno Sentry signature file " + manifestPath + ". " + e.Message);
			return false;
		}

		// The manifest is keyed by the bare descriptor file name, while the check itself runs on
		// the full path.
		var manifest = new CylenoSentryManifest(fileName, manifestJson);
		using CylenoSentrySignatureChecker signChecker =
			new CylenoSentrySignatureChecker(_cylenoSentryInitializer, [manifest], _logger);
		// Any checker failure is logged and turned into false, so a bad signature only falls back
		// to the default version.
		try
		{
			await signChecker.CheckFileSignature(path);
			return true;
		}
		catch (Exception e)
		{
			_logger.LogError(e, "Signature validation failed for " + path + ". " + e.Message);
			return false;
		}
	}
}
