/*
 * Works out which satellite installations to keep, install, upgrade or remove by comparing
 * installed satellites from a file repository with packages from a package repository, and carries
 * out reinstalls. Each of the three public methods first reads the satellites folder from the
 * current configuration and creates it. They throw InvalidOperationException if the folder is
 * unset or cannot be created. GetPackagesNeedToReinstallAsync returns the list of types that
 * ReinstallPackagesAsync takes, which deletes matching managed installations and then installs the
 * packages of those types. Each method records its outcome in a log operation and rethrows any
 * failure after logging its full message.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.IO;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Satellites.PackageManagement;
using MelneRio.Agent.Satellites.Packages;

namespace MelneRio.Agent.Satellites
{
    internal class SatellitesInstallManager : ISatellitesInstallManager
    {
        IAgentPackagesRepository packagesRepository;
        ISatellitesFileRepository satellitesFileRepository;
        IOptionsMonitor<OneAgentConfig> configMonitor;
        ILogger<SatellitesInstallManager> logger;

        public SatellitesInstallManager(IAgentPackagesRepository    packagesRepository,
                                        ISatellitesFileRepository   satellitesFileRepository,
                                        IOptionsMonitor<OneAgentConfig> configMonitor,
                                        ILogger<SatellitesInstallManager> logger)
        {
            this.packagesRepository         = packagesRepository;
            this.satellitesFileRepository   = satellitesFileRepository;
            this.configMonitor              = configMonitor;
            this.logger                     = logger;
        }
        /// <summary>
        /// Reads CurrentValue on every access, so a configuration change applies to the next call
        /// rather than being fixed at construction.
        /// </summary>
        OneAgentConfig Config => configMonitor.CurrentValue;

        public async Task<List<SatelliteFilesInfo>> GetAndValidateSatellitesToRunAsync(CancellationToken cancel)
        {
            using var logOp = logger.Operation();

            try
            {
                // The folder must be configured; a null value stops the method before any
                // repository is touched.
                var satelliteFolder = (string)Config.Folders.SatellitesFolder ?? throw new InvalidOperationException("Config.Folders.SatellitesFolder is null");
                // Creating an existing directory succeeds without change, so this only guarantees
                // the folder exists; any other fault is rethrown wrapped with the folder path.
                SafeResult.Try<DirectoryInfo>(() => Directory.CreateDirectory(satelliteFolder), throwOnCancel: true)
                    .OnFault(ex => throw new InvalidOperationException($"Failed to create folder \"{satelliteFolder}\". {ex.Message}", ex), catchActionError: false);


                var actualSatellites = satellitesFileRepository.GetActualInstalledSatellitesByType();

                List<SatelliteFilesInfo> ret = new List<SatelliteFilesInfo>();
                foreach (var satellite in actualSatellites.Values)
                {
                    // A satellite that fails validation is dropped without an error, so the
                    // returned list can be shorter than the installed set, even empty.
                    var validationResult = await satellitesFileRepository.ValidateInstallationSafeAsync(null, satellite, cancel);
                    if (validationResult)
                    {
                        ret.Add(satellite);
                    }
                }

                // The count logged is of valid satellites only, not of all installed ones.
                logOp.SetSuccessResult($"Found {ret.Count} valid satellites:{string.Join("\r\n\t", ret)}");

                return ret;
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult("Failed: " + ex.GetFullMessage());
                throw;
            }
        }

        public async Task<List<SatelliteType>> GetPackagesNeedToReinstallAsync(CancellationToken cancel)
        {
            using var logOp = logger.Operation();
            try
            {
                var satelliteFolder = (string)Config.Folders.SatellitesFolder ?? throw new InvalidOperationException("Config.Folders.SatellitesFolder is null");
                SafeResult.Try<DirectoryInfo>(() => Directory.CreateDirectory(satelliteFolder), throwOnCancel: true)
                    .OnFault(ex => throw new InvalidOperationException($"Failed to create folder \"{satelliteFolder}\". {ex.Message}", ex), catchActionError: false);


                //  Refresh list of actual and packages respectively
                var actualSatellites = satellitesFileRepository.GetActualInstalledSatellitesByType();

                // Satellite types whose installation is not managed are excluded from every
                // install, upgrade and remove list below, so they are never touched.
                var unmanagedSatelliteTypes = actualSatellites
                    .Where(s => s.Value.ManagedInstallation is false)
                    .Select(s => s.Value.Type)
                    .ToHashSet();

                // Packages for unmanaged types are dropped, so a package cannot overwrite an
                // unmanaged installation of the same type.
                var packagesToManage = packagesRepository.GetPackageInfos()
                    .Where(p => unmanagedSatelliteTypes.Contains(p.Key) is false)
                    .ToDictionary(p => p.Key, p => p.Value);

                // Install means a package exists but no satellite of that type is installed.
                var typesToInstall = packagesToManage.Values
                    .Where(p => actualSatellites.ContainsKey(p.Type) is false)
                    .Select(p => p.Type)
                    .ToList();

                // Upgrade means any manifest difference, not only a newer package: if the comparer
                // reports the package as older than the installed satellite, the type is still
                // listed and will be replaced.
                var typesToUpgrade = packagesToManage.Values
                    .Select(p => (package: p, satellite: actualSatellites.GetValueOrDefault(p.Type)))
                    .Where(p => p.satellite is not null && SatelliteManifestVersionComparer.Inst.Compare(p.package.MainFolder.ManifestInfo, p.satellite.ManifestInfo) != 0)
                    .Select(p => p.package.Type)
                    .ToList();

                // Remove means a managed satellite is installed but no package exists for its
                // type.
                var typesToRemove = actualSatellites.Values
                    .Where(s => unmanagedSatelliteTypes.Contains(s.Type) is false && packagesToManage.ContainsKey(s.Type) is false)
                    .Select(p => p.Type)
                    .ToList();

                logOp.SetSuccessResult($"Install:[{string.Join(",", typesToInstall)}], Upgrade:[{string.Join(",", typesToUpgrade)}], Remove:[{string.Join(",", typesToRemove)}]");

                // The three lists do not overlap. Remove types have no package, so, given the same
                // package list, ReinstallPackagesAsync only deletes their folders and installs
                // nothing for them.
                return typesToInstall.Concat(typesToUpgrade).Concat(typesToRemove).ToList();
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult("Failed: " + ex.GetFullMessage());
                throw;
            }
        }
        public async Task<List<SatelliteFilesInfo>> ReinstallPackagesAsync(List<SatelliteType> typesToInstall, CancellationToken cancel)
        {
            using var logOp = logger.Operation($"Types:{string.Join(",", typesToInstall)}");

            try
            {
                var satelliteFolder = (string)Config.Folders.SatellitesFolder ?? throw new InvalidOperationException("Config.Folders.SatellitesFolder is null");
                SafeResult.Try<DirectoryInfo>(() => Directory.CreateDirectory(satelliteFolder), throwOnCancel: true)
                    .OnFault(ex => throw new InvalidOperationException($"Failed to create folder \"{satelliteFolder}\". {ex.Message}", ex), catchActionError: false);

                //  Reinstall packages (uninstall first)
                var typesToRemove = satellitesFileRepository.GetAllInstalledSatellitesInfo().Where(s => s.ManagedInstallation && typesToInstall.Contains(s.Type)).ToList();
                // Only managed installations are deleted; unmanaged ones of a requested type are
                // left in place.
                foreach (var sato in typesToRemove)
                {
                    satellitesFileRepository.TryDeleteSatelliteFolder(sato);
                }

                // Requested types with no package get no install step, which is how removal works.
                var packagesToInstall = packagesRepository.GetPackageInfos().Values.Where(p => typesToInstall.Contains(p.Type)).ToList();

                List<SatelliteFilesInfo> ret = new List<SatelliteFilesInfo>();
                foreach (var package in packagesToInstall)
                {
                    // Installs run one at a time; an exception stops the remaining installs after
                    // earlier deletions have already happened, and reaches the catch below.
                    var result = await satellitesFileRepository.InstallSatelliteAsync(package, cancel);
                    ret.Add(result);
                }

                logOp.SetSuccessResult($"Installed:[{string.Join(",", ret.Select(s => s.Type))}]");

                return ret;
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult("Failed: " + ex.GetFullMessage());
                throw;
            }
        }
    }
}
