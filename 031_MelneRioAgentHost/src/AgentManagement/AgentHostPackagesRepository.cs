/*
 * Gives the host access to two package repositories, one built over the host packages folder and
 * one over the agent packages folder, both configured at construction. Lookups, uploads and
 * temp-file cleanup go only to the host repository. Sync reads both and copies agent packages of
 * the configured types into the host repository when the host lacks them or holds an older
 * version. Lookups log a trace operation and rethrow failures, while sync logs its errors and
 * returns normally.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Constants;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;

namespace MelneRio.Agent.Host.AgentManagement;

public class AgentHostPackagesRepository : IAgentHostPackagesRepository
{
    private IOptionsMonitor<OneAgentHostConfig> _config;
    private ILogger<AgentHostPackagesRepository> _logger;

    /// <summary>
    /// Static, so shared by every instance: the first sync in the process logs the host package
    /// list even if nothing changed, and later syncs log it only after a save.
    /// </summary>
    private static bool _firstRepoSync = true;

    private readonly PackagesRepositoryInstance _hostRepository;
    private readonly PackagesRepositoryInstance _agentRepository;

    public AgentHostPackagesRepository(IPackageParser packageParser, IOptionsMonitor<OneAgentHostConfig> config, ILogger<AgentHostPackagesRepository> logger)
    {
        _config = config;
        _logger = logger;

        // A missing folder setting fails construction at once rather than at first use.
        var packageFolder = _config.CurrentValue.Folders.PackagesFolder?.ToString() ??
            throw new InvalidOperationException($"{nameof(_config.CurrentValue.Folders.PackagesFolder)} is null");

        // Configuration is read once here through CurrentValue, so later changes to these folders
        // or the timeout do not reach the repositories already built.
        _hostRepository = new PackagesRepositoryInstance(packageFolder, _config.CurrentValue.PackagesRepository.PackageCacheTimeout, packageParser, _logger);

        var agentPackages = _config.CurrentValue.Folders.AgentPackagesFolder?.ToString() ??
            throw new InvalidOperationException($"{nameof(_config.CurrentValue.Folders.AgentPackagesFolder)} is null");

        // Unlike the host repository, this one gets a zero cache timeout instead of the configured
        // value.
        _agentRepository = new PackagesRepositoryInstance(agentPackages, TimeSpan.Zero, packageParser, _logger);
    }

    public PackageFileInfo? TryGetPackageInfo(SatelliteType satelliteType)
    {
        using var op = _logger.Operation(logLevel: LogLevel.Trace);

        try
        {
            // The TryGetValue result is discarded because a missing type already leaves
            // packageInfo null, and that null is what gets returned.
            _ = _hostRepository.GetActualPackageInfosByType().TryGetValue(satelliteType, out var packageInfo);

            op.SetSuccessResult($"{satelliteType}: {(packageInfo == null
                ? "not found"
                : $"{packageInfo?.Version}")}");

            return packageInfo;
        }
        catch (Exception e)
        {
            op.SetErrorResult(e.GetFullMessage());
            throw;
        }
    }

    public Dictionary<SatelliteType, PackageFileInfo> GetPackagesInfo()
    {
        using var op = _logger.Operation(logLevel: LogLevel.Trace);

        try
        {
            var packages = _hostRepository.GetActualPackageInfosByType();
            op.SetSuccessResult("Packages: " + string.Join(", ", packages.Values.Select(p => $"{p.Type}:{p.Version}")));
            return packages;
        }
        catch (Exception e)
        {
            op.SetErrorResult(e.GetFullMessage());
            throw;
        }
    }

    public async Task<PackageFileInfo> UpgradePackageAsync(Stream dataStream, bool allowDowngrade, CancellationToken cancel)
    {
        // The empty lambda ignores anything the repository reports through that callback;
        // allowDowngrade and cancellation pass through unchanged.
        var packageInfo = await _hostRepository.UpgradePackageAsync(dataStream, allowDowngrade, _ => { }, cancel);
        return packageInfo;
    }

    public async Task TrySyncPackagesWithMasterAgentAsync(CancellationToken cancel)
    {
        // Blank config entries are skipped, so a list holding only empty strings ends the sync
        // early as nothing to sync.
        var typesToSync = _config.CurrentValue.PackagesRepository.SyncPackageTypes
            .Where(s => s.NotEmpty())
            .Select(s => new SatelliteType(s)).ToHashSet();

        var logOp = _logger.Operation($"SyncTypes:[{string.Join(",", typesToSync)}]");

        try
        {
            if (typesToSync.Count == 0)
            {
                logOp.SetSuccessResult("Nothing to sync");
                return;
            }

            try
            {
                var agentPackages = _agentRepository.GetActualPackageInfosByType().Values.Where(v => typesToSync.Contains(v.Type)).ToList();
                var hostPackages = _hostRepository.GetActualPackageInfosByType().Values.Where(v => typesToSync.Contains(v.Type)).ToList();
                var changed = false;

                // An agent package whose type is missing from the host is imported, an older host
                // version is replaced, and an equal or newer host version is left alone.
                foreach (var agentPackage in agentPackages)
                {
                    var hostPackage = hostPackages.FirstOrDefault(p => p.Type == agentPackage.Type);

                    try
                    {
                        if (hostPackage == null)
                        {
                            changed = true;
                            _logger.Information($"Import found {agentPackage.Type} {agentPackage.Version} from agent repository");
                            await _hostRepository.SavePackageAsync(agentPackage, cancel);
                            continue;
                        }

                        // A negative result means the host package is the older of the two.
                        if (PackageFileVersionComparer.Inst.Compare(hostPackage, agentPackage) < 0)
                        {
                            changed = true;
                            _logger.Information($"Upgrade {agentPackage.Type} {hostPackage.Version} to {agentPackage.Version} from agent repository");
                            await _hostRepository.SavePackageAsync(agentPackage, cancel);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failing package is only logged, so the loop carries on with the rest;
                        // changed may already be true from the attempted save.
                        _logger.Warning(e, $"Unable upgrade {agentPackage.Type} {hostPackage?.Version} to {agentPackage.Version}");
                    }
                }

                // Clearing the shared flag here means concurrent or later syncs skip the
                // unchanged-list log.
                if (_firstRepoSync || changed)
                {
                    _firstRepoSync = false;
                    var packages = _hostRepository.GetActualPackageInfosByType();
                    logOp.SetSuccessResult("Host Packages: " + string.Join(", ", packages.Values.Select(p => $"{p}")));
                }
            }
            catch (Exception e)
            {
                // Errors from reading either repository end up on the operation and are not
                // rethrown, so callers never see the sync fail.
                logOp.SetErrorResult(e);
            }
        }
        finally
        {
            // Disposal sits in finally so the operation is closed on the early return as well as
            // after errors.
            logOp?.Dispose();
        }
    }

    public async Task TryClearTmpFilesAsync()
    {
        await _hostRepository.TryClearTmpFilesAsync();
    }
}
