using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration.PackageManagement;

/// <summary>
/// A folder of satellite package files (*.zip), the newest package of each type. The list is read again once
/// cacheTimeout has passed (TimeSpan.Zero: on every call). A new package is written to a *.tmp file first and
/// takes the place of the package of its type only after it has been read and checked.
/// </summary>
public class PackagesRepositoryInstance
{
	private const string PackageMask = "*.zip";
	private const string TmpExtension = ".tmp";

	private readonly string _folder;
	private readonly TimeSpan _cacheTimeout;
	private readonly IPackageParser _packageParser;
	private readonly ILogger _logger;
	private readonly object _lock = new();
	private Dictionary<SatelliteType, PackageFileInfo>? _packages;
	private DateTime _packagesRead;

	public PackagesRepositoryInstance(string folder, TimeSpan cacheTimeout, IPackageParser packageParser, ILogger logger)
	{
		_folder = folder;
		_cacheTimeout = cacheTimeout;
		_packageParser = packageParser;
		_logger = logger;
	}

	public Dictionary<SatelliteType, PackageFileInfo> GetActualPackageInfosByType()
	{
		lock (_lock)
		{
			if (_packages == null || DateTime.UtcNow - _packagesRead >= _cacheTimeout)
			{
				Directory.CreateDirectory(_folder);
				// Files that are no readable packages are passed over.
				_packages = Directory.GetFiles(_folder, PackageMask)
					.Select(f => _packageParser.TryReadPackageInfo(f, validateSignature: false))
					.OfType<PackageFileInfo>()
					.GroupBy(p => p.Type)
					.ToDictionary(g => g.Key, g => g.Max(PackageFileVersionComparer.Inst)!);
				_packagesRead = DateTime.UtcNow;
			}

			return new Dictionary<SatelliteType, PackageFileInfo>(_packages);
		}
	}

	/// <summary>
	/// The package's signature is checked when it is read; validate may refuse it by throwing. The same version is
	/// refused with PackageVersionEqualsException, a lower one with PackageVersionDowngradeException unless
	/// allowDowngrade is set.
	/// </summary>
	public async Task<PackageFileInfo> UpgradePackageAsync(Stream dataStream, bool allowDowngrade, Action<PackageFileInfo> validate, CancellationToken cancel)
	{
		using var logOp = _logger.Operation($"Folder:\"{_folder}\" AllowDowngrade:{allowDowngrade}");
		Directory.CreateDirectory(_folder);
		var tmpFile = Path.Combine(_folder, Guid.NewGuid().ToString("N") + TmpExtension);
		try
		{
			await using (var file = new FileStream(tmpFile, FileMode.CreateNew))
			{
				await dataStream.CopyToAsync(file, cancel);
			}

			PackageFileInfo package;
			try
			{
				package = _packageParser.ReadPackageInfo(tmpFile, validateSignature: true);
			}
			catch (Exception ex)
			{
				throw new InvalidPackageException($"Invalid package: {ex.Message}", ex);
			}

			validate(package);

			var current = GetActualPackageInfosByType().GetValueOrDefault(package.Type);
			if (current != null)
			{
				var compare = PackageFileVersionComparer.Inst.Compare(package, current);
				if (compare == 0)
					throw new PackageVersionEqualsException($"Package {package.Type}[{package.Version}] is already in the repository");
				if (compare < 0 && !allowDowngrade)
					throw new PackageVersionDowngradeException($"Package {package.Type}[{package.Version}] is older than {current.Version}");
			}

			var target = Path.Combine(_folder, $"{package.Type}_{package.Version}.zip");
			lock (_lock)
			{
				File.Move(tmpFile, target, overwrite: true);
				if (current != null && !string.Equals(Path.GetFullPath(current.PackageFileName), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
					File.Delete(current.PackageFileName);
				_packages = null;
			}

			package.PackageFileName = Path.GetFullPath(target);
			logOp.SetSuccessResult($"Stored {package}");
			return package;
		}
		catch (Exception ex)
		{
			logOp.SetErrorResult(ex);
			throw;
		}
		finally
		{
			if (File.Exists(tmpFile))
				File.Delete(tmpFile);
		}
	}

	/// <summary>
	/// Deletes the *.tmp files that an interrupted upgrade left behind; failures are only logged.
	/// </summary>
	public Task TryClearTmpFilesAsync()
	{
		try
		{
			if (Directory.Exists(_folder))
			{
				foreach (var file in Directory.GetFiles(_folder, "*" + TmpExtension))
					File.Delete(file);
			}
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to delete temporary package files in \"{Folder}\"", _folder);
		}

		return Task.CompletedTask;
	}
}
