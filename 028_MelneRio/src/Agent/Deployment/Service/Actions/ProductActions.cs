using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Service.Services;

namespace MelneRio.Agent.Deployment.Service.Actions
{
    /// <summary>
    /// Installer package work through the Windows Installer (msiexec). The package (a path relative to the
    /// service's folder, or absolute) must carry a valid Cyleno Authenticode signature, checked through
    /// wintrust.dll before anything else runs; a signature that cannot be verified refuses the package.
    /// Install, Update and Patch take: package, agent id, instance id, [service account, password], host, port,
    /// installer properties.
    /// </summary>
    internal abstract class ProductActionBase : IDeployAction
    {
        /// <summary>ERROR_SUCCESS_REBOOT_REQUIRED.</summary>
        private const int RebootRequiredExitCode = 3010;

        protected readonly ILogger Log;
        private readonly string _executingDir;

        protected ProductActionBase(ILogger log, string executingDir)
        {
            Log = log;
            _executingDir = executingDir;
        }

        protected string PackagePath { get; private set; }

        protected string Properties { get; private set; } = string.Empty;

        public virtual void SetArguments(string[] args)
        {
            if (args.Length < 1 || string.IsNullOrWhiteSpace(args[0]))
                throw new GInvalidParameterException("package");
            // A rooted package path is kept as is by Path.Combine; a relative one resolves against
            // the service's folder.
            PackagePath = Path.GetFullPath(Path.Combine(_executingDir, args[0]));
            // With 6 or more arguments the last is the installer properties, and the two before it
            // are host and port. This fits both 6 arguments (no account) and 8 (with account and
            // password).
            if (args.Length >= 6)
            {
                Properties = args[^1];
                Log.LogInformation("Agent {AgentId} instance {InstanceId}, host {Host}:{Port}", args[1], args[2], args[^3], args[^2]);
            }
        }

        public Dictionary<string, object> ExecuteAction()
        {
            if (!File.Exists(PackagePath))
                throw new GInvalidParameterException("package", (object)PackagePath);
            // The signature is checked before Prepare, so no service is stopped for a refused
            // package.
            VerifySignature(PackagePath);
            Prepare();
            var exitCode = RunMsiExec(MsiExecArguments());
            // Finish runs only when msiexec succeeded, since a failure throws first.
            Finish();
            return new Dictionary<string, object>
            {
                { "ExitCode", exitCode },
                { "RebootRequired", exitCode == RebootRequiredExitCode }
            };
        }

        protected abstract string MsiExecArguments();

        protected virtual void Prepare()
        {
        }

        protected virtual void Finish()
        {
        }

        protected void VerifySignature(string path)
        {
            bool valid;
            try
            {
                valid = MelneRio.SignatureChecker.SignatureChecker.IsCylenoSignatureExistsAndCorrect(path);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Log.LogError("The signature of {File} cannot be verified on this machine: {Error}", path, ex.Message);
                valid = false;
            }
            if (!valid)
                throw new GOperationFailedException(string.Format(SecurityConstants.VacAgentFilesValidateFailed, path));
        }

        private int RunMsiExec(string arguments)
        {
            // Named after the package in the temp folder, so a rerun of the same package writes to
            // the same log.
            var logFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(PackagePath) + ".msiexec.log");
            // /qn shows no interface. /norestart leaves the reboot to the caller, who sees it as
            // RebootRequired.
            var startInfo = new ProcessStartInfo("msiexec.exe", $"{arguments} /qn /norestart /l*v \"{logFile}\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            Log.LogInformation("msiexec {Arguments}", arguments.Replace(Properties, DeployUtilsMask(Properties)));
            using var process = Process.Start(startInfo) ?? throw new GOperationFailedException("Failed to start msiexec");
            process.WaitForExit();
            // Only 0 and 3010 count as success. Any other code throws and points to the verbose
            // log.
            if (process.ExitCode != 0 && process.ExitCode != RebootRequiredExitCode)
                throw new GOperationFailedException($"msiexec failed with exit code {process.ExitCode}; see {logFile}", process.ExitCode);
            return process.ExitCode;
        }

        /// <summary>
        /// Installer properties are logged without the password.
        /// </summary>
        private static string DeployUtilsMask(string properties)
            => string.Join(" ", properties.Split(' ').Select(p => p.StartsWith("VO_AGENT_SERVICE_ACCOUNT_PASSWORD=") ? "VO_AGENT_SERVICE_ACCOUNT_PASSWORD=****" : p));
    }

    internal class InstallProductAction : ProductActionBase
    {
        public InstallProductAction(ILogger log, string executingDir) : base(log, executingDir)
        {
        }

        /// <summary>
        /// A fresh install first stops the agent services of earlier versions.
        /// </summary>
        protected override void Prepare() => new AgentServiceManager(Log).TryStopPreviousVersionsOfAgentService();

        protected override string MsiExecArguments() => $"/i \"{PackagePath}\" {Properties}";
    }

    internal class UpdateProductAction : ProductActionBase
    {
        public UpdateProductAction(ILogger log, string executingDir) : base(log, executingDir)
        {
        }

        protected override void Prepare() => new AgentServiceManager(Log).TryStopSupervisorService();

        protected override string MsiExecArguments() => $"/i \"{PackagePath}\" {Properties}";

        protected override void Finish() => new AgentServiceManager(Log).TryStartSupervisorService();
    }

    internal class PatchProductAction : ProductActionBase
    {
        public PatchProductAction(ILogger log, string executingDir) : base(log, executingDir)
        {
        }

        protected override void Prepare() => new AgentServiceManager(Log).TryStopSupervisorService();

        /// <summary>
        /// REINSTALLMODE=omus reinstalls files that are missing or older, rewrites machine and user
        /// registry entries, and reinstalls shortcuts.
        /// </summary>
        protected override string MsiExecArguments() => $"/p \"{PackagePath}\" REINSTALL=ALL REINSTALLMODE=omus {Properties}";

        protected override void Finish() => new AgentServiceManager(Log).TryStartSupervisorService();
    }

    /// <summary>
    /// Argument: the package to repair.
    /// </summary>
    internal class RepairProductAction : ProductActionBase
    {
        public RepairProductAction(ILogger log, string executingDir) : base(log, executingDir)
        {
        }

        /// <summary>
        /// /fa reinstalls every file regardless of its version.
        /// </summary>
        protected override string MsiExecArguments() => $"/fa \"{PackagePath}\"";
    }

    /// <summary>
    /// Argument: the package to remove.
    /// </summary>
    internal class UninstallProductAction : ProductActionBase
    {
        public UninstallProductAction(ILogger log, string executingDir) : base(log, executingDir)
        {
        }

        protected override void Prepare() => new AgentServiceManager(Log).TryStopSupervisorService();

        /// <summary>
        /// The supervisor is stopped but not started again afterwards.
        /// </summary>
        protected override string MsiExecArguments() => $"/x \"{PackagePath}\"";
    }
}
