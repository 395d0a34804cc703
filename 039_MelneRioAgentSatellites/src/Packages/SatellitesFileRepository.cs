/*
 * Finds, installs, validates and removes satellite folders, keeping one process-wide cache of
 * installed satellites keyed by folder path. Once the cache is more than a minute old, it is
 * rebuilt by scanning preinstalled folders under the process folder and managed folders under the
 * configured satellites folder. Installs and deletions patch the cache directly under the shared
 * lock. A candidate folder becomes a SatelliteFilesInfo only if it holds a readable manifest.xml.
 * Per-type selection prefers preinstalled copies over managed ones.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Satellites.Packages;

public class SatellitesFileRepository : ISatellitesFileRepository
{
    ISatelliteManifestParser _manifestParser;
    IPackageParser _packageParser;
    ICylenoSentrySatelliteChecker _sentrySatelliteChecker;
    IOptionsMonitor<OneAgentConfig> _configMonitor;
    ILogger<SatellitesFileRepository> _logger;

    public SatellitesFileRepository(
        ISatelliteManifestParser manifestParser,
        IPackageParser packageParser,
        ICylenoSentrySatelliteChecker sentrySatelliteChecker,
        IOptionsMonitor<OneAgentConfig> configMonitor,
        ILogger<SatellitesFileRepository> logger)
    {
        _manifestParser = manifestParser;
        _packageParser = packageParser;
        _sentrySatelliteChecker = sentrySatelliteChecker;
        _configMonitor = configMonitor;
        _logger = logger;
    }
        
        
    /// <summary>
    /// Read on every access, so each use picks up the latest options rather than a snapshot taken
    /// at construction.
    /// </summary>
    private OneAgentConfig Config => _configMonitor.CurrentValue;

    // 同一进程中可能存在多个SatellitesFileRepository对象(如OneAgentSatelliteHandler、PackageManagerUpgradeHandler),
    // 如果每个repository维护自己的satellites列表，则可能出现一个实例中安装的satellite不被其他实例知晓的情况
    private static readonly object Lock = new object();
    /// <summary>
    /// Keyed by service folder path ignoring letter case, so two spellings of one path map to one
    /// entry.
    /// </summary>
    private static Dictionary<string, SatelliteFilesInfo> _satellites = new(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// MinValue makes the first call after start find the cache stale and scan.
    /// </summary>
    private static DateTimeOffset _satelliteUpdate = DateTimeOffset.MinValue;
        
    public List<SatelliteFilesInfo> GetAllInstalledSatellitesInfo()
    {
        lock (Lock)
        {
            // A scan 50 seconds old is reused, while one 65 seconds old triggers a full rescan.
            var forceRefresh = (DateTimeOffset.Now - _satelliteUpdate).TotalMinutes > 1;
            if (forceRefresh)
            {
                _satellites = SearchAllInstalledSatellitesInfo();
                _satelliteUpdate = DateTimeOffset.Now;
            }
            // A new list is returned, so callers can enumerate it while other threads replace or
            // edit the dictionary.
            return _satellites.Values.ToList();
        }
    }

    /// <summary>
    /// Builds a fresh dictionary rather than editing the shared one; the caller swaps it in under
    /// the lock.
    /// </summary>
    private Dictionary<string, SatelliteFilesInfo> SearchAllInstalledSatellitesInfo()
    {
        using (var logOp = _logger.Operation(null, null, true, false, false))
        {
            try
            {
                if (Config.Satellites == null)
                {
                    throw new InvalidOperationException("Config.Satellites is null");                        
                }
                var satellitesFolder = Config.Folders.SatellitesFolder?.ToString()
                                       ?? throw new InvalidOperationException("Config.SatellitesFolder is null");
                logOp.LogStart($"Folder \"{satellitesFolder}\"");

                // Each configured mask is matched against subfolders of the process folder, and
                // these entries are marked unmanaged; folders without a usable manifest come back
                // null and are dropped by OfType.
                var preinstalledSatellites = Config
                    .Satellites.PreinstalledSatellitesFolders
                    .SelectMany(mask => DirectorySearch.FindDirectoriesByMask(OneAgentConstants.ProcessFolder, mask))
                    .Select(f => FindSatelliteInFolder(f, managedInstallation: false)).OfType<SatelliteFilesInfo>().ToList();

                // Every subfolder the mask "*" finds in the satellites folder is a managed
                // candidate.
                var satellites = DirectorySearch.FindDirectoriesByMask(satellitesFolder, "*")
                    .Select(folder => FindSatelliteInFolder(folder, managedInstallation: true))
                    .OfType<SatelliteFilesInfo>()
                    .ToDictionary(s => s.ServiceFolder, s => s, StringComparer.InvariantCultureIgnoreCase);
                    
                // Preinstalled entries are written last, so if one shares a folder path with a
                // managed entry, the preinstalled one is kept.
                preinstalledSatellites.ForEach((SatelliteFilesInfo s) =>
                {
                    satellites[s.ServiceFolder] = s;
                });
                    
                // Each satellite goes on its own indented line of the success log.
                logOp.SetSuccessResult($"Found {satellites.Count} satellites:" +
                                       string.Join("", satellites.Select(r => $"\r\n\t{r.Value}")));
                return satellites;
            }
            catch (Exception e)
            {
                logOp.SetErrorResult($"Failed: {e.GetFullMessage(true)}");
                throw;
            }
        }
    }

    /// <summary>
    /// Decides whether an installed satellite folder may be used and reports problems as false.
    /// Checks run in this order: applicability, package MD5, manifest read with integrity and
    /// file-size checks, then digital signatures when enabled. Only an exception causes the
    /// satellite folder to be deleted; a plain failed check leaves it in place.
    /// </summary>
    public async Task<bool> ValidateInstallationSafeAsync(PackageFileInfo packageFile, SatelliteFilesInfo satellite,
        CancellationToken cancel)
    {
        using (var logOp = _logger.Operation($"{packageFile} -> {satellite}", shortInfo: false))
        {
            try
            {
                // Stops before any check or deletion, so a non-applicable folder is kept.
                if (!satellite.IsApplicable)
                {
                    // no reason to check if we cannot upgrade it anyway
                    logOp.SetSuccessResult("Satellite is not applicable");
                    return false;
                }

                // The MD5 check runs only when the package carries a result; a mismatch blocks
                // installation only when DenyInvalidMd5 is true, and with it false or absent
                // validation continues.
                if (packageFile?.Result != null)
                {
                    try
                    {
                        // currently can be validated only by MD5, since package is packed
                        var isValid = packageFile.ValidateByMd5();
                        if (!isValid && Config.Satellites?.DenyInvalidMd5 == true)
                        {
                            logOp.SetErrorResult("Package MD5 does not match supplier value, and DenyInvalidMd5 is disabled");
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                        logOp.SetErrorResult($"Failed to validate package by MD5: {e.GetFullMessage(true)}");
                        // Rethrown to the outer catch, which deletes the satellite folder and
                        // returns false.
                        throw;
                    }
                }

                logOp.LogInformation("Unpacking satellite package...");
                try
                {
                    // The manifest is read from the satellite folder and copied onto the package
                    // descriptor when one was passed.
                    var manifest = _manifestParser.ReadSatelliteManifest(satellite.ServiceFolder);
                    packageFile?.ManifestInfo = manifest;
                    // The || short-circuits, so file sizes are checked only after integrity
                    // passes.
                    if (!satellite.ValidateIntegrity(logOp) || !satellite.ValidateCriticalFileSizes(true, logOp))
                    {
                        logOp.SetErrorResult("Package validation failed, installation denied");
                        return false;
                    }
                }
                catch (Exception e)
                {
                    logOp.SetErrorResult($"Failed to unpack package file: {e.GetFullMessage(true)}");
                    throw;
                }

                // Signatures are checked only when CheckSignatures is explicitly true; a null
                // Security section skips the check.
                if (Config.Security?.CheckSignatures == true)
                {
                    logOp.LogInformation("Checking digital signatures");

                    var checkSignatureResult = await _sentrySatelliteChecker.ValidateSignature(satellite.ServiceFolder);
                    if (checkSignatureResult)
                    {
                        logOp.LogInformation($"Digital signature result: {checkSignatureResult}");
                    }
                    else
                    {
                        logOp.SetErrorResult(
                            $"Digital signature validation result not met requirements: {checkSignatureResult}");
                        return false;
                    }
                }

                logOp.SetSuccessResult();
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the steps above ends here. The folder is removed recursively,
                // and a deletion failure is only logged, so the method still returns false.
                logOp.SetErrorResult(e.GetFullMessage(true));
                var path = satellite.ServiceFolder;
                logOp.LogWarning($"Installation package is rejected, deleting folder ({path})");
                try
                {
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                    logOp.LogInformation("Folder deleted");
                }
                catch (Exception deleteException)
                {
                    logOp.LogError($"Direcotry deletion failed: {deleteException.GetFullMessage(true)}");
                }

                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns, and writes the final
                // result string through the plain logger.
                _logger.LogInformation($"Finalizing temporary operation with result: {logOp.ResultString}");
            }
        }
    }

    /// <summary>
    /// Picks one applicable satellite per type, with preinstalled (unmanaged) copies winning over
    /// managed ones and the highest by SatelliteVersionComparer taken within each group. Example:
    /// managed Foo at 1.2 and 1.3 plus a preinstalled Foo 1.0 yields the preinstalled 1.0; without
    /// the preinstalled copy, the result is managed 1.3.
    /// </summary>
    public Dictionary<SatelliteType, SatelliteFilesInfo> GetActualInstalledSatellitesByType()
    {
        using (var logOp = _logger.Operation(null, LogLevel.Trace, false, false, false))
        {
            try
            {
                var satellites = GetAllInstalledSatellitesInfo();                    
                var unmanagedSatellites = satellites
                    .Where(s => s != null && !s.ManagedInstallation && s.IsApplicable)
                    .GroupBy(s => s.Type, s => s, 
                        (_, list) => list.Max(SatelliteVersionComparer.Inst))
                    .OfType<SatelliteFilesInfo>()
                    .ToDictionary(s => s.Type, s => s);
                    
                var managedSatellites = satellites
                    .Where(s => !unmanagedSatellites.ContainsKey(s.Type) && s is { ManagedInstallation: true, IsApplicable: true })
                    .GroupBy(s => s.Type, s => s, 
                        (_, list) => list.Max(SatelliteVersionComparer.Inst))
                    .OfType<SatelliteFilesInfo>();
                    
                return managedSatellites
                    .Concat(unmanagedSatellites.Values)
                    .ToDictionary(s => s.Type, s => s);
            }
            catch (Exception e)
            {
                logOp.SetErrorResult(e.GetFullMessage(true));
                throw;
            }
        }
    }

    /// <summary>
    /// Installs satellite
    /// </summary>
    /// <param name="packageFile">package file descriptor</param>
    /// <param name="cancel">cancel the task</param>
    /// <returns>Installed satellite info</returns>
    public async Task<SatelliteFilesInfo> InstallSatelliteAsync(PackageFileInfo packageFile, CancellationToken cancel)
    {
        // Fails early if the satellites folder is not configured, before the package is checked or
        // anything is unpacked.
        var satellitesFolder = (Config.Folders.SatellitesFolder is { } satellitesPath ? (string)satellitesPath : null) ?? throw new InvalidOperationException("Config.Folders.SatellitesFolder is null");
        if (!packageFile.IsApplicable)
        {
            throw new InvalidOperationException(
                $"Package file {Path.GetFileName(packageFile.PackageFileName)} is not applicable");
        }

        // Each type and version gets its own folder, e.g. type Foo version 2.1 unpacks into
        // Foo_2.1 under the satellites folder, so versions can sit side by side.
        var satelliteFolder = Path.Combine(satellitesFolder, $"{packageFile.Type}_{packageFile.Version}");
        using var logOp = _logger.Operation($"Folder:\"{satelliteFolder}\" Package:{packageFile}", shortInfo: false);
        try
        {
            await _packageParser.UnpackSatellitePackageAsync(packageFile, satelliteFolder, cancel);
            // The folder is re-read from disk, so the returned info comes from the unpacked
            // manifest; a missing or unreadable manifest makes the install fail.
            var satelliteInfo = FindSatelliteInFolder(satelliteFolder, true) ?? throw new InvalidOperationException("Failed to check installed satellite");
            lock (Lock)
            {
                // Adding to the shared cache makes the new satellite visible at once to every
                // instance, without waiting for the one-minute rescan.
                _satellites[satelliteInfo.ServiceFolder] = satelliteInfo;
            }
            logOp.SetSuccessResult($"Installed {satelliteInfo}");
            return satelliteInfo;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e.GetFullMessage(true));
            throw;
        }
    }
        
    /// <summary>
    /// Deletes a managed satellite's folder and drops it from the shared cache, reporting any
    /// failure as false rather than throwing.
    /// </summary>
    public bool TryDeleteSatelliteFolder(SatelliteFilesInfo satelliteInfo)
    {
        using var logOp = _logger.Operation("Folder:\""+satelliteInfo.ServiceFolder+"\"", null, false, true, false);
        try
        {
            // Preinstalled satellites are not deleted; this throw lands in the catch below and
            // yields false.
            if (!satelliteInfo.ManagedInstallation)
            {
                throw new Exception("Satellite installation is not controlled by an agent");
            }
            if (Directory.Exists(satelliteInfo.ServiceFolder))
            {
                Directory.Delete(satelliteInfo.ServiceFolder, recursive: true);
                logOp.SetSuccessResult("Deleted");
            }
            else
            {
                // An already missing folder still counts as success, and the cache entry is
                // removed anyway.
                logOp.SetSuccessResult("Not found");
            }

            lock (Lock)
            {
                _satellites.Remove(satelliteInfo.ServiceFolder);
            }
            return true;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e.GetFullMessage(true));
            return false;
        }
    }

    /// <summary>
    /// Returns null when the folder or its manifest.xml is missing or the manifest cannot be read,
    /// and callers use that null to skip the folder.
    /// </summary>
    private SatelliteFilesInfo? FindSatelliteInFolder(string folder, bool managedInstallation)
    {
        if (!Directory.Exists(folder))
            return null;
        if (!File.Exists(Path.Combine(folder, "manifest.xml")))
            return null;
        if (_manifestParser.TryReadSatelliteManifest(folder, out var manifest))
        {
            var result = new SatelliteFilesInfo
            {
                Type = manifest.Type,
                ManifestInfo = manifest,
                ServiceFolder = folder,
                ManagedInstallation = managedInstallation,
                IsApplicable = _manifestParser.IsSatelliteSupported(manifest),
            };
            return result;
        }

        return null;
    }

}
