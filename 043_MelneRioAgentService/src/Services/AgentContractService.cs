/*
 * Serves the agent's RPC contract by passing each call to an injected collaborator: the status
 * provider, satellite runner manager, certificate manager, network connection, package repository
 * or work-mode manager. Most methods run inside a logging operation that records a success or
 * error result and then rethrows. Package upgrades are the exception: failures become result
 * codes, and only cancellation propagates. GetLogs first calls CollectLogs, which can ask the
 * data-collection satellite for database backups, zips the newer files from the logs folder into a
 * temp file and then deletes the backups. GetLogs then streams that zip to the caller and deletes
 * it.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Collections.Immutable;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Satellites.PackageManagement;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Enums;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Service.Services;

[ContractHost(ActivationMode = TypeActivationMode.PerService)]
internal class AgentContractService : IAgentContract
{
    private readonly ISatellitesRunnerManager _satellitesRunnerManager;
    private readonly ICertificateManager _certificateManager;
    private readonly IAgentNetworkConnection _agentConnection;
    private readonly IAgentStatusProvider _agentStatusProvider;
    private readonly IAgentPackagesRepository _agentPackagesRepository;
    private readonly IOptions<OneAgentConfig> _agentOptions;
    private readonly ILogger<AgentContractService> _logger;
    private readonly AgentWorkModeManager _workModeManager;
    private readonly INetworkPeerIdProvider _networkPeerIdProvider;
    /// <summary>
    /// Reads the options value on every access; only log collection uses it, to find the logs
    /// folder.
    /// </summary>
    private OneAgentConfig Config => _agentOptions.Value;

    public AgentContractService(ISatellitesRunnerManager satellitesRunnerManager,
        ICertificateManager certificateManager,
        IAgentNetworkConnection agentConnection,
        IAgentStatusProvider agentStatusProvider,
        IAgentPackagesRepository agentPackagesRepository,
        IOptions<OneAgentConfig> agentOptions,
        ILogger<AgentContractService> logger,
        AgentWorkModeManager agentWorkModeManager,
        INetworkPeerIdProvider peerIdProvider)
    {
        _satellitesRunnerManager = satellitesRunnerManager;
        _certificateManager = certificateManager;
        _agentConnection = agentConnection;
        _agentStatusProvider = agentStatusProvider;
        _agentPackagesRepository = agentPackagesRepository;
        _agentOptions = agentOptions;
        _logger = logger;
        _workModeManager = agentWorkModeManager;
        _networkPeerIdProvider = peerIdProvider;
    }

    public AgentStatusInfo GetAgentStatusInfo()
    {
        using var logOp = _logger.Operation(null, LogLevel.Trace);
        try
        {
            // The contract method is synchronous, so the async provider call runs on the thread
            // pool and the caller blocks on GetResult. The continuation therefore never needs the
            // blocked thread's synchronization context. GetResult rethrows the original exception
            // rather than an AggregateException, and CancellationToken.None means the wait cannot
            // be cancelled.
            var result = Task
                .Run(async () => await _agentStatusProvider.GetAgentStatusInfoAsync(_agentConnection.Connected, CancellationToken.None))
                .GetAwaiter()
                .GetResult();
            
            logOp.SetSuccessResult(result.ToJsonSafe());
            return result;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    /// <summary>
    /// A satellite process that connected to the agent's satellite server registers here: its channel is tied to
    /// its manager, and it gets the agent's status.
    /// </summary>
    public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
    {
        using var logOp = _logger.Operation($"{registrationInfo}");
        try
        {
            // The satellite's endpoint comes from the current invocation context, so this method
            // only works while handling an incoming RPC call.
            _satellitesRunnerManager.OnSatelliteConnected(registrationInfo, InvocationContext.Current.EndPoint);
            // Reuses GetAgentStatusInfo. If the status lookup throws, registration fails even
            // though OnSatelliteConnected has already run.
            var result = SatelliteRegistrationResult.Success(GetAgentStatusInfo());
            logOp.SetSuccessResult(result.Message);
            return result;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public void ChangeWorkMode(AgentWorkMode mode)
    {
        using var logOp = _logger.Operation($"new AgentWorkMode: {mode}", null, false, true);
        // There is no try/catch here, so an exception from ChangeMode propagates without being
        // recorded as an error result on this operation.
        _workModeManager.ChangeMode(mode);
    }

    public async Task InstallCertificateAsync(ExportableCertificate certificateData,
        CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation(nameof(InstallCertificateAsync));
        try
        {
            // Importing comes before installing so that the friendly name and thumbprint can be
            // logged first; the cancellation token only reaches the install step.
            var certificate = _certificateManager.ImportCertificate(certificateData);

            _logger.Information("Installing new certificate {FriendlyName} with thumbprint {Thumbprint}",
                certificate.FriendlyName, certificate.Thumbprint);

            await _certificateManager.InstallCertificateAsync(certificate, cancellationToken);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public void StartReconnect()
    {
        using var logOp = _logger.Operation(null, null, false, true);
        try
        {
            _agentConnection.StartReconnect();
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }
    
    public AgentPackageVersionsResponse GetPackageVersions()
    {
        using var logOp = _logger.Operation();
        try
        {
            // Projects every package in the repository, and an empty repository gives an empty
            // list. The version date comes from the main folder's manifest, so a missing folder or
            // manifest throws a NullReferenceException, which the catch below logs.
            var items = _agentPackagesRepository.GetPackageInfos().Values.Select(p =>
                new AgentPackageVersionsResponse.PackageVersionInfo
                {
                    Type = p.Type,
                    Version = p.Version,
                    VersionDate = p.MainFolder.ManifestInfo.Date
                }).ToList();

            var res = new AgentPackageVersionsResponse
            {
                Packages = items
            };
            
            logOp.SetSuccessResult($"{res}");
            return res;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public async Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream,
        bool allowDowngrade,
        CancellationToken cancel)
    {
        using var logOp = _logger.Operation($"allowDowngrade: {allowDowngrade}");
        try
        {
            // On success the response carries no exception.
            await _satellitesRunnerManager.UpgradePackage(stream, allowDowngrade, cancel);
            return new PackageInstallResponse(PackageInstallResponse.ResultEnum.Success, null);
        }
        catch (OperationCanceledException )
        {
            //don't log
            throw;
        }
        catch (Exception ex)
        {
            // Known package errors are mapped to specific result codes; for example, a
            // PackageVersionEqualsException gives VersionEquals, and anything unlisted gives
            // FailedToInstall. The caller receives the code with the exception attached, and
            // nothing is thrown.
            var result = ex switch
            {
                InvalidPackageException or FileValidationException => PackageInstallResponse.ResultEnum.InvalidPackage,
                PackageVersionDowngradeException => PackageInstallResponse.ResultEnum.VersionDowngrade,
                PackageVersionEqualsException => PackageInstallResponse.ResultEnum.VersionEquals,
                _ => PackageInstallResponse.ResultEnum.FailedToInstall,
            };
            logOp.SetWarningResult(ex, ex.GetFullMessage());
            return new PackageInstallResponse(result, ex);
        }
    }

    private void AppendLogEntriesForPath(ZipArchive zip, string path, DateTime fromDate)
    {
        // Walks the folder recursively and keeps only files, since File.Exists is false for
        // directories. A file qualifies when its local last-write time is strictly later than
        // fromDate. Entry names are relative to the root folder, so the archive keeps the
        // subfolder layout.
        Directory.EnumerateFileSystemEntries(path, "*", SearchOption.AllDirectories)
            .Where(e => File.Exists(e) && File.GetLastWriteTime(e) > fromDate)
            .ForEach(x =>
            {
                try
                {
                    var entry = zip.CreateEntry(Path.GetRelativePath(path, x));
                    ArgumentNullException.ThrowIfNull(entry);

                    using var entryStream = entry.Open();

                    var fileToCopyPath = x + ".bak";
                    FileStream? fileStream = null;
                    try
                    {
                        // the log file can be locked so first try to open it in read-only mode,
                        // and if it fails try to copy it to temporary file and open for read
                        fileStream = new FileStream(x, FileMode.Open, FileAccess.Read);
                        fileStream.CopyTo(entryStream);
                    }
                    catch (Exception)
                    {
                        // The copy is placed next to the original under a .bak name and read
                        // instead of the locked file.
                        File.Copy(x, fileToCopyPath);
                        fileStream = new FileStream(fileToCopyPath, FileMode.Open, FileAccess.Read);
                        fileStream.CopyTo(entryStream);
                    }
                    finally
                    {
                        fileStream?.Dispose();
                        // The temporary copy is removed whether reading succeeded, failed or never
                        // needed it.
                        if (File.Exists(fileToCopyPath))
                            File.Delete(fileToCopyPath);
                    }
                }
                catch (Exception e)
                {
                    // A failure on one file only produces a warning, so the remaining files are
                    // still added.
                    _logger.Warning(e.Message);
                    //try to log next file if possible 
                }
            });
    }

    private async Task<string> CollectLogs(DateTime fromDate, bool attachDatabase)
    {
        using var logOp = _logger.Operation($"{fromDate}, {attachDatabase}");
        // Starts as an empty array so that the finally block can iterate safely when no backup was
        // requested or the backup threw.
        var backups = Array.Empty<string>();
        try
        {
            // A GUID file name keeps concurrent collections from colliding in the temp folder.
            var tempZipFilePath =
                Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".zip");

            // Both using declarations are disposed when the try block exits, the archive before
            // the file stream. That writes the zip directory before the finally block deletes
            // backups and before GetLogs reopens the file.
            await using var zipStream = new FileStream(tempZipFilePath, FileMode.Create);
            ArgumentNullException.ThrowIfNull(zipStream);
            using var zip = new ZipArchive(zipStream, ZipArchiveMode.Create);
            ArgumentNullException.ThrowIfNull(zip);
            
            // The logs folder is both the folder that gets zipped and the target passed to the
            // database backup call.
            var targetPath = Config.Logging.LogsFolder.ToString();
            if (attachDatabase)
            {
                try
                {
                    var proxy =
                        _satellitesRunnerManager.TryGetProxyFor<IWorkerDataCollectionContract>(DataCollectionPackage
                            .SatelliteType);
                    // When no data-collection satellite proxy is available, the logs are zipped
                    // without database backups.
                    if (proxy != null) 
                    {
                        backups = await proxy.PerformDatabasesBackup(targetPath);
                    }
                }
                catch (Exception ex)
                {
                    logOp.SetErrorResult(ex);
                    throw;
                }
            }

            AppendLogEntriesForPath(zip, targetPath, fromDate);

            return tempZipFilePath;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
        finally
        {
            // Runs after the archive is complete and deletes only the backup paths that still
            // exist.
            foreach (var backup in backups.Where(File.Exists))
                File.Delete(backup);
        }
    }

    public async Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream)
    {
        using var logOp = _logger.Operation($"{fromDate}");

        // Called outside the try block, so a collection failure propagates before there is a temp
        // path to clean up.
        var tempZipFilePath = await CollectLogs(fromDate, attachDatabase);
        try
        {
            await using var fileStream = new FileStream(tempZipFilePath, FileMode.Open);
            ArgumentNullException.ThrowIfNull(fileStream);
            // The caller's stream is disposed once the zip has been copied into it.
            await using (stream)
                await fileStream.CopyToAsync(stream);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
        finally
        {
            // The temp zip is deleted whether or not streaming succeeded.
            if (File.Exists(tempZipFilePath))
                File.Delete(tempZipFilePath);
        }
    }
}
