/*
 * Uninstalls the agent on Windows through Windows Installer. It looks up the installed product
 * code related to a fixed upgrade code. If one is found, it launches msiexec in the background to
 * remove all features silently without a reboot, adding a verbose log in the agent's logs folder
 * when that folder exists. A missing product is logged and treated as nothing to do; other
 * failures are recorded and rethrown.
 */
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Deployment.Common.Services;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.IO;
using System;

namespace MelneRio.Agent.Service.Removal;

internal class WindowsAgentUninstaller : IAgentUninstaller
{
    private readonly ILogger   _logger;
    private readonly IOneAgentConfigProvider   _configProvider;

    public WindowsAgentUninstaller(IOneAgentConfigProvider configProvider, ILogger logger)
    {
        _logger  = logger;
        _configProvider = configProvider;
    }

    public async Task UninstallAgentAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation("Uninstalling Windows agent...");
        try
        {
            var upgradeCode = GetUpgradeCode();
            var productCode = GetProductCode(upgradeCode);
            // With no related product installed, the first-or-default lookup yields null, and
            // removal is skipped without error.
            if (string.IsNullOrEmpty(productCode))
            {
                _logger.LogInformation("Agent is not installed");
                return;
            }

            // The message says removal was initialized because the msiexec process is only
            // started, not waited for.
            await UninstallAgent(productCode, cancellationToken);
            logOp.SetSuccessResult("Agent removal has been initialized");
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex, "Failed to uninstall agent. " + ex.Message);
            throw;
        }
    }

    private async Task UninstallAgent(string agentProductCode, CancellationToken cancellation)
    {
        using var logOp = _logger.Operation("Uninstalling agent...");
        var msiexecArgs = GetMsiExecArguments(agentProductCode);
        try
        {
            var processStartInfo = new ProcessStartInfo("msiexec.exe")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                Arguments = msiexecArgs
            };

            // Disposing the Process object releases its handle without waiting for or ending
            // msiexec, so the uninstall continues on its own.
            using var process = Process.Start(processStartInfo);
        }
        catch(Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }   
    }

    private string GetMsiExecArguments(string productCode)
    {
        // /x removes the product, /qn runs with no UI and REBOOT=ReallySuppress prevents a
        // restart. For product code {P} and logs folder C:\Logs the result is /x {P} /qn
        // remove=all REBOOT=ReallySuppress /LV!* "C:\Logs\AgentUninstall.log".
        return $@"/x {productCode} /qn remove=all REBOOT=ReallySuppress" + GetUninstallLogArgs();
    }

    private string GetUninstallLogArgs()
    {
        var config = _configProvider.GetAgentConfig();
        string uninstallArgs = string.Empty;
        var logPath = config.Logging.LogsFolder.ToString();
        // Without an existing folder, the log switch is left out and the arguments end after the
        // reboot property.
        if (!string.IsNullOrEmpty(logPath) && Directory.Exists(logPath))
        {
            // /LV!* asks msiexec for a verbose log of all messages, flushed line by line, to
            // AgentUninstall.log in that folder.
            uninstallArgs = $@" /LV!* ""{logPath}\AgentUninstall.log""";
        }

        return uninstallArgs;
    }

    private string GetProductCode(string upgradeCode)
    {
        try
        {
            // Only the first related product is used. The null-forgiving operator passes a null
            // result through to the empty check in UninstallAgentAsync.
            return MsiUtils.EnumRelatedProducts(upgradeCode).FirstOrDefault()!;
        }
        catch(Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            throw;
        }
    }

    private string GetUpgradeCode()
    {
        // The upgrade code is a fixed literal. The checks below add an opening or closing brace
        // only when it is missing.
        var upgradeCode = "{15ED76C8-13EA-4680-9C7C-409BABC47599}";
        if (!upgradeCode.StartsWith('{'))
        {
            upgradeCode = "{" + upgradeCode;
        }
        if (!upgradeCode.EndsWith('}'))
        {
            upgradeCode += "}";
        }

        return upgradeCode.ToString();
    }
}
