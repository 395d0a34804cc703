/*
 * Detects whether the backup server and enterprise manager products are present and running on
 * this machine, and can also ask each running product for its identifiers and version.
 * GetInstalledProductsAsync collects the VBR part and then the EM part. For each part it first
 * checks the OS service, using ServiceController on Windows or systemctl on Linux. Only when
 * runtime info is requested and the service is Running does it send a message through Post. Post
 * builds a two-target request and maps request issues; a broken transport becomes
 * UnrecoverableException, which ends the process. Configuration is read through IOptionsMonitor on
 * every access.
 */
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Diagnostics;

using Microsoft.Extensions.Options;

using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Target;
using Cyleno.DM.Requester.Message;
using Cyleno.DM.Requester.Authorization;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Enums;
using MelneRio.MsLoggerExtensions;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Discovery;

public class MicroCollector : ICylenoProductsDetector
{
    /// <summary>
    /// Compared with the NativeErrorCode of the Win32Exception that ServiceController wraps when
    /// the named service is absent, so that case is logged at debug level instead of as an error.
    /// </summary>
    private const int Win32ErrorServiceDoesNotExists = 1060;

    private const string WindowsEmServiceName = "CylenoEnterpriseManagerSvc";
    private const string LinuxEmServiceName = "veeamenterprisemanagersvc";

    private const string WindowsVbrServiceName = "CylenoBackupSvc";
    private const string LinuxBackupService = "veeambackupsvc";

    private readonly ILogger _logger;

    /// <summary>
    /// Reads CurrentValue on each access, so a changed ProductsMonitoring.VbrRoleTest takes effect
    /// on the next collection without a restart.
    /// </summary>
    private OneAgentConfig Config => _options.CurrentValue;
    private readonly IOptionsMonitor<OneAgentConfig> _options;

    public MicroCollector(IOptionsMonitor<OneAgentConfig> options, ILogger<MicroCollector> logger)
    {
        _logger = logger;
        _options = options;
    }

    public async Task<MonitoredProductsInfo> GetInstalledProductsAsync(bool collectRuntimeInfo, CancellationToken cancellationToken)
    {
        using MsLogOperation logOp = _logger.Operation(message: null, logLevel: LogLevel.Trace, writeFunctionLog: false);
        try
        {
            // VBR and EM are collected one after the other. A failure in the VBR part throws
            // before EM is queried, so no partial result is returned.
            VbrInstanceInfo vbrInfo = await CollectVbrInfo(collectRuntimeInfo, cancellationToken);
            EnterpriseManagerInstanceInfo emInfo = await CollectEmInfo(collectRuntimeInfo, cancellationToken);
            MonitoredProductsInfo result = new()
            {
                Vbr = vbrInfo,
                Em = emInfo,
            };
            logOp.SetSuccessResult($"{result}");
            return result;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            // UnrecoverableException comes from Post when the transport is broken. Instead of
            // rethrowing, the process terminates with exit code 127, and because Environment.Exit
            // does not return, the log operation has to be completed explicitly first.
            if (ex is UnrecoverableException)
            {
                logOp.Dispose(); // Must to Dispose before Exit
                Environment.Exit(127);
            }
            // Any other failure is recorded on the operation and rethrown to the caller unchanged.
            throw;
        }
    }

    private async Task<AgentMonitoredProductStatus> GetVbrProductStatus(CancellationToken cancellationToken)
    {
        // The platform is chosen at run time. On any OS other than Windows or Linux this throws
        // PlatformNotSupportedException, which propagates out of GetInstalledProductsAsync.
        if (OperatingSystem.IsWindows())
        {
            return GetWindowsServiceStatus(WindowsVbrServiceName);
        }
        else
        if (OperatingSystem.IsLinux())
        {
            return await GetLinuxServiceStatus(LinuxBackupService, cancellationToken);
        }
        else
        {
            throw new PlatformNotSupportedException();
        }
    }

    /// <summary>
    /// Same platform dispatch as GetVbrProductStatus, using the EM service names.
    /// </summary>
    private async Task<AgentMonitoredProductStatus> GetEmProductStatus(CancellationToken cancellationToken)
    {
        if (OperatingSystem.IsWindows())
        {
            return GetWindowsServiceStatus(WindowsEmServiceName);
        }
        else
        if (OperatingSystem.IsLinux())
        {
            return await GetLinuxServiceStatus(LinuxEmServiceName, cancellationToken);
        }
        else
        {
            throw new PlatformNotSupportedException();
        }
    }

    private AgentMonitoredProductStatus GetWindowsServiceStatus(string serviceName)
    {
        // Reading Status for a service that does not exist throws InvalidOperationException. The
        // first filter narrows that to the not-exists error code; every other failure is logged as
        // an error. Both paths return Unknown.
        try
        {
            using ServiceController controller = new(serviceName);
            var status = controller.Status;
            _logger.FunctionDebug($"{serviceName}: {status}");
            return status == ServiceControllerStatus.Running ? AgentMonitoredProductStatus.Running : AgentMonitoredProductStatus.NotInstalled;
        }
        catch (InvalidOperationException ex) when ((ex.InnerException as System.ComponentModel.Win32Exception)?.NativeErrorCode == Win32ErrorServiceDoesNotExists)
        {
            _logger.FunctionDebug(serviceName + ": " + ex.Message);
            return AgentMonitoredProductStatus.Unknown;
        }
        catch (Exception e)
        {
            _logger.FunctionError(serviceName, e);
            return AgentMonitoredProductStatus.Unknown;
        }
    }

    private async Task<AgentMonitoredProductStatus> GetLinuxServiceStatus(string serviceName, CancellationToken cancellationToken)
    {
        try
        {
            // Runs systemctl show limited to the LoadState and ActiveState properties, which it
            // prints as Key=value lines, for example LoadState=loaded and ActiveState=active.
            var processInfo = new ProcessStartInfo
            {
                UseShellExecute = false,
                FileName = "/usr/bin/systemctl",
                Arguments = $"show -p LoadState -p ActiveState {serviceName}",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

            using var process = Process.Start(processInfo)!;

            // A cancellation during the wait or the reads is caught by the outer catch, so a
            // cancelled check yields Unknown rather than an exception.
            await process.WaitForExitAsync(cancellationToken);
            var stdout = await process.StandardOutput.ReadToEndAsync(cancellationToken);

            // A non-zero exit is reported as Unknown. Stderr is read only in this case, so it can
            // be logged together with stdout.
            if (process.ExitCode != 0)
            {
                var stderr = await process.StandardError.ReadToEndAsync(cancellationToken);

                _logger.FunctionError($"{serviceName}: Exit code {process.ExitCode}\nStderr:{stderr}\nStdout:{stdout}");
                return AgentMonitoredProductStatus.Unknown;
            }

            // Newlines are replaced so both properties land on one log line, for example
            // "LoadState=loaded;ActiveState=active;".
            _logger.FunctionDebug(serviceName + ": " + stdout.Replace('\n', ';'));

            // These are substring checks over the whole output. The not-found test comes first, so
            // a unit systemctl cannot find is reported as Unknown whatever its ActiveState says.
            if (stdout.Contains("LoadState=not-found"))
                return AgentMonitoredProductStatus.Unknown;
            return stdout.Contains("ActiveState=active") ? AgentMonitoredProductStatus.Running : AgentMonitoredProductStatus.NotInstalled;
        }
        catch (Exception e)
        {
            _logger.FunctionError(serviceName, e);
            return AgentMonitoredProductStatus.Unknown;
        }
    }


    /// <summary>
    /// Creates a new requester on each call and sends the message to a pair of targets. The first
    /// goes through DataIntegrationService with AsMelneRio current-user authorization; the second
    /// goes through Management with plain current-user authorization. isEm picks EnterpriseManager
    /// or BackupServer for both.
    /// </summary>
    static async Task<Response> Post(Message message, bool isEm, CancellationToken cancellationToken)
    {
        var requester = await Requester.Create();

        var leftTarget = isEm
            ? Target.Factory.Cyleno().DataIntegrationService().EnterpriseManager().Authorization(auth => auth.AsMelneRio().User().Current().Create()).Create()
            : Target.Factory.Cyleno().DataIntegrationService().BackupServer().Authorization(auth => auth.AsMelneRio().User().Current().Create()).Create();

        var rightTarget = isEm
            ? Target.Factory.Management().Cyleno().EnterpriseManager().Authorization(auth => auth.User().Current().Create()).Create()
            : Target.Factory.Management().Cyleno().BackupServer().Authorization(auth => auth.User().Current().Create()).Create();

        var request = Request.Factory
            .Target(leftTarget)
            .Target(rightTarget)
            .Message(message)
            .Create();

        // In the issue handler, InvalidTransport raises UnrecoverableException, which
        // GetInstalledProductsAsync turns into a process exit. Any issue not listed is resolved
        // with Solution.Abort.
        return await requester
            .Post(request, cancellationToken)
            .Handle((issue) => issue switch
            {
                Cyleno.DM.Requester.Issues.Target.UntrustedCertificate untrusted => untrusted.Accept(),
                Cyleno.DM.Requester.Issues.Break.Break b => b.Accept(),
                Cyleno.DM.Requester.Issues.Target.InvalidTransport => throw new UnrecoverableException($"Unable to access IdentityService due to broken transport"),
                _ => issue.Resolve(Solution.Abort())
            })
            .Disposable();
    }

    /// <summary>
    /// Asks the BackupServer singleton to call GetHighAvailabilityInfo. The Post sits outside the
    /// try, so its failures propagate; failures while reading the response are only logged and
    /// leave the starting values in place.
    /// </summary>
    private async Task<VbrHighAvailabilityInfo> CollectVbrHighAvailabilityInfo(CancellationToken cancellationToken)
    {
        var message = Message.Factory.Class("BackupServer").Singleton().Call("GetHighAvailabilityInfo").Create();
        var response = await Post(message, isEm: false, cancellationToken);

        VbrHighAvailabilityInfo result = VbrHighAvailabilityInfo.Default;
        try
        {
            try
            {
                // If several units arrive, the last one wins. If none arrive, result keeps what
                // VbrHighAvailabilityInfo.Default held.
                await foreach (var unit in response.Enumerate().WithCancellation(cancellationToken))
                {
                    result.HighAvailabilityEnabled = unit["IsHighAvailabilityEnabled"].Get<bool>();
                    result.Role = unit["IsPrimaryNode"].Get<bool>()
                        ? VbrHighAvailabilityRole.Primary
                        : VbrHighAvailabilityRole.Secondary;
                }
            }
            catch (Exception ex)
            {
                // It can be failed due to no HA enabled at all or services are off on standby node.
                _logger.FunctionError("Unable to collect VBR HA info", ex);
            }
        }
        finally
        {
            // The response is disposed only when it implements IAsyncDisposable, on both the
            // success and the failure path.
            if (response is IAsyncDisposable response_async)
                await response_async.DisposeAsync();
        }

        return result;
    }

    private async Task<VbrInstanceInfo> CollectVbrInfo(bool collectRuntimeInfo, CancellationToken cancellationToken)
    {
        // The starting HA values come from config alone. With VbrRoleTest set, for example to
        // Secondary, HA is enabled with that role; with it null, HA is disabled and the role is
        // Primary. These values are what gets returned when no runtime info is collected.
        VbrInstanceInfo result = new()
        {
            Status = await GetVbrProductStatus(cancellationToken),
            HighAvailability = new VbrHighAvailabilityInfo
            {
                HighAvailabilityEnabled = Config.ProductsMonitoring.VbrRoleTest != null,
                Role = Config.ProductsMonitoring.VbrRoleTest ?? VbrHighAvailabilityRole.Primary
            }
        };

        // The remote query is skipped when runtime info is not wanted or the status is not
        // Running, so in that case no request is sent.
        if (!collectRuntimeInfo || result.Status != AgentMonitoredProductStatus.Running)
        {
            return result;
        }

        var message = Message.Factory.Class("BackupServer").Singleton().Create();
        var response = await Post(message, isEm: false, cancellationToken);
        try
        {
            // Guid.Parse and Version.Parse throw on malformed values. The exception passes through
            // the finally, which still disposes the response, and reaches
            // GetInstalledProductsAsync.
            await foreach (var unit in response.Enumerate().WithCancellation(cancellationToken))
            {
                result.DbInstanceId = Guid.Parse(unit["DbInstanceId"].Get<string>());
                result.InstallationId = Guid.Parse(unit["InstallationId"].Get<string>());
                result.Version = Version.Parse(unit["Version"].Get<string>());
            }
            // A configured VbrRoleTest replaces the remote HA query entirely: the role is used as
            // is, and HA counts as enabled unless the role is the enum's zero value. Otherwise
            // CollectVbrHighAvailabilityInfo sends a second request.
            result.HighAvailability = Config.ProductsMonitoring.VbrRoleTest != null
                ? new VbrHighAvailabilityInfo
                {
                    HighAvailabilityEnabled = Config.ProductsMonitoring.VbrRoleTest != 0,
                    Role = Config.ProductsMonitoring.VbrRoleTest.Value,
                }
                : await CollectVbrHighAvailabilityInfo(cancellationToken);
        }
        finally
        {
            if (response is IAsyncDisposable response_async)
                await response_async.DisposeAsync();
        }

        return result;
    }

    /// <summary>
    /// Same flow as CollectVbrInfo but without HA: the status comes first, then a single Post with
    /// isEm true reads InstallationId and Version, only when runtime info is wanted and the status
    /// is Running.
    /// </summary>
    private async Task<EnterpriseManagerInstanceInfo> CollectEmInfo(bool collectRuntimeInfo, CancellationToken cancellationToken)
    {
        EnterpriseManagerInstanceInfo result = new()
        {
            Status = await GetEmProductStatus(cancellationToken),
        };

        if (!collectRuntimeInfo || result.Status != AgentMonitoredProductStatus.Running)
        {
            return result;
        }

        var message = Message.Factory.Class("EnterpriseManagerServer").Singleton().Create();
        var response = await Post(message, isEm: true, cancellationToken);
        try
        {
            await foreach (var unit in response.Enumerate().WithCancellation(cancellationToken))
            {
                result.InstallationId = Guid.Parse(unit["InstallationId"].Get<string>());
                result.Version = Version.Parse(unit["Version"].Get<string>());
            }
        }
        finally
        {
            if (response is IAsyncDisposable response_async)
                await response_async.DisposeAsync();
        }

        return result;
    }
}
