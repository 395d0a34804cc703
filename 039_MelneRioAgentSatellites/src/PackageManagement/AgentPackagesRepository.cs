/*
 * Exposes the agent's package store as a thin wrapper over one PackagesRepositoryInstance bound to
 * the configured packages folder. Listing, upgrading and temp-file cleanup all delegate to that
 * instance. Listing is wrapped in a trace-level log operation, and upgrades are given a check that
 * refuses packages not applicable here.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Satellites.PackageManagement;

public class AgentPackagesRepository : IAgentPackagesRepository
{
    ILogger<AgentPackagesRepository> _logger;
    readonly PackagesRepositoryInstance _repository;

    public AgentPackagesRepository(IPackageParser packageParser, IOptionsMonitor<OneAgentConfig> config, ILogger<AgentPackagesRepository> logger)
    {
        _logger = logger;
        // The folder is read once from the current config, so later config changes do not move an
        // already built repository, and a missing folder makes construction fail.
        var packagesFolder = config.CurrentValue.Folders.PackagesFolder?.ToString();
        if (packagesFolder == null)
        {
            throw new InvalidOperationException("PackagesFolder is null");
        }
        _repository = new PackagesRepositoryInstance(packagesFolder, TimeSpan.Zero, packageParser, _logger);
    }

    public Dictionary<SatelliteType, PackageFileInfo> GetPackageInfos()
    {
        using (var logOp = _logger.Operation(null, LogLevel.Trace, false, false, false))
        {
            try
            {
                var result = _repository.GetActualPackageInfosByType();
                // The success result names each found package by its short file name, joined with
                // commas.
                logOp.SetSuccessResult($"Found:{string.Join(", ", result.Values.Select(p => p.ShortFileName))}");
                return result;
            }
            catch (Exception e)
            {
                // Record the full message, then rethrow so callers still see the failure.
                logOp.SetErrorResult(e.GetFullMessage(true));
                throw;
            }

        }
    }

    public async Task<PackageFileInfo> UpgradePackageAsync(Stream dataStream, bool allowDowngrade, CancellationToken cancel)
        => await _repository.UpgradePackageAsync(dataStream, allowDowngrade, p =>
        {
            // Handed to the repository as a check on the parsed package: a package not applicable
            // here is refused by throwing InvalidPackageException with its type and version.
            if (!p.IsApplicable)
            {
                throw new InvalidPackageException($"Package {p.Type}[{p.Version}] is not applicable");
            }
        }, cancel);

    public async Task TryClearTmpFilesAsync()
    {
        await _repository.TryClearTmpFilesAsync();
    }
}
