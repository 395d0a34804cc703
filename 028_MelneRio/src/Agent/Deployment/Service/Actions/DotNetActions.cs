using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Service.Actions
{
    /// <summary>
    /// Argument: the runtime's name (e.g. Microsoft.NETCore.App). Result: Version, the highest installed version as
    /// "dotnet --list-runtimes" reports it; no Version when none is installed.
    /// </summary>
    internal class FindInstalledDotNetComponentVersionAction : IDeployAction
    {
        private readonly ILogger _log;
        private string _componentName;

        public FindInstalledDotNetComponentVersionAction(ILogger log)
        {
            _log = log;
        }

        public void SetArguments(string[] args)
        {
            // Without a component name the arguments are refused.
            _componentName = args.GetAt(0, null) ?? throw new GInvalidParameterException("componentName");
        }

        public Dictionary<string, object> ExecuteAction()
        {
            var result = new Dictionary<string, object>();
            string output;
            try
            {
                var startInfo = new ProcessStartInfo("dotnet", "--list-runtimes")
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using var process = Process.Start(startInfo)!;
                // All output is read before WaitForExit, so a full output pipe cannot stall dotnet
                // while this waits.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // When dotnet cannot be started, the result is empty, the same as when no runtime
                // is installed.
                _log.LogInformation("No .NET host found: {Error}", ex.Message);
                return result;
            }

            // Lines read "Microsoft.NETCore.App 8.0.17 [C:\Program Files\dotnet\shared\Microsoft.NETCore.App]".
            var latest = output.Split('\n')
                .Select(line => line.Trim().Split(' '))
                .Where(parts => parts.Length >= 2 && parts[0] == _componentName && Version.TryParse(parts[1].Split('-')[0], out _))
                .Select(parts => Version.Parse(parts[1].Split('-')[0]))
                .OrderByDescending(v => v)
                .FirstOrDefault();
            // Versions compare numerically after dropping any part from '-', so 8.0.17 outranks
            // 8.0.9 and 9.0.0-rc.1 counts as 9.0.0. latest is null when no line names the
            // component.
            if (latest != null)
                result.Add("Version", latest.ToString());
            _log.LogInformation("{Component}: {Version}", _componentName, latest?.ToString() ?? "not installed");
            return result;
        }
    }

    /// <summary>
    /// Arguments: the runtime installer, then its own arguments. The installer must carry a valid signature of one
    /// of the runtime's signers, checked through wintrust.dll first; one that cannot be verified is refused.
    /// Result: ExitCode of the installer.
    /// </summary>
    internal class InstallDotNetComponentAction : IDeployAction
    {
        private readonly ILogger _log;
        private string _installer;
        private string[] _installerArguments;

        public InstallDotNetComponentAction(ILogger log)
        {
            _log = log;
        }

        public void SetArguments(string[] args)
        {
            // A relative installer path resolves against the current directory when the arguments
            // are set.
            _installer = Path.GetFullPath(args.GetAt(0, null) ?? throw new GInvalidParameterException("installer"));
            // Each remaining argument goes through ArgumentList, so it reaches the installer as
            // one argument even when it contains spaces.
            _installerArguments = args.Skip(1).ToArray();
        }

        public Dictionary<string, object> ExecuteAction()
        {
            if (!File.Exists(_installer))
                throw new GInvalidParameterException("installer", (object)_installer);
            var descriptor = CommonDeploymentConstants.DotNetCore;
            bool valid;
            try
            {
                valid = FileSignatureTool.Validate(descriptor.TrustedThumbprints, _installer, descriptor.RevocationOffline, _log);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                _log.LogError("The signature of {File} cannot be verified on this machine: {Error}", _installer, ex.Message);
                valid = false;
            }
            if (!valid)
                throw new GOperationFailedException(string.Format(SecurityConstants.VacAgentFilesValidateFailed, _installer));

            var startInfo = new ProcessStartInfo(_installer) { UseShellExecute = false, CreateNoWindow = true };
            foreach (var argument in _installerArguments)
                startInfo.ArgumentList.Add(argument);
            using var process = Process.Start(startInfo) ?? throw new GOperationFailedException("Failed to start " + _installer);
            // The installer's exit code is returned, not thrown on; the caller judges it.
            process.WaitForExit();
            _log.LogInformation("{Installer} exited with {ExitCode}", _installer, process.ExitCode);
            return new Dictionary<string, object> { { "ExitCode", process.ExitCode } };
        }
    }
}
