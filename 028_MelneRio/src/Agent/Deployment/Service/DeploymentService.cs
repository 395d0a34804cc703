/*
 * Hosts a Windows service that runs one deployment command per start and reports the outcome
 * through the service itself. OnStart reads an optional SCM service name, then a command and its
 * arguments, sets up file logging, and runs the command on a background thread. ExecuteCommand
 * maps the command text to an IDeployAction and runs it. SetCommandResult writes the result XML
 * into the service description, sets the exit code and stops the service. OnStop then releases the
 * logging set up at start.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Serilog.Events;
using Serilog.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Common.Services;
using MelneRio.Agent.Deployment.Service.Actions;
using Cyleno.StructuredLogging;

namespace MelneRio.Agent.Deployment.Service
{
    /// <summary>
    /// Builds the logger the service writes through. Any failure during setup yields a provider
    /// that discards output, so a logging problem does not stop OnStart.
    /// </summary>
    public static class DeployLoggerConfigurator
    {
        public static ILoggerProvider InitLogProvider(string serviceName)
        {
            try
            {
                // The log file sits beside the service assembly and is named after the SCM service
                // name, so MySvc gives MySvc.log.txt. 10 * 1024 * 1024 is 10,485,760 bytes.
                var dir = Path.GetDirectoryName(Path.GetFullPath(typeof(DeploymentService).Assembly.Location));
                LogProvider.SetDefaultConfig(
                    configuration => {
                        configuration.WriteTo.RollingFile(Path.Combine(dir, serviceName + ".log.txt"), LogEventLevel.Verbose, 10 * 1024 * 1024, 10, 10);
                    });
                Serilog.ILogger logger = LogProvider.GetDefaultLogger("", 2);

                // Only the first two arguments after the executable are logged. For example,
                // svc.exe MySvc Install secret is logged as "MySvc Install ***".
                LogProvider.LogStartInfo(logger, new StartInfo(false)
                {
                    // Do not log all command line. It contains password in plaintext.
                    CmdLine = string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Take(2)) + " ***"
                });
                return new SerilogLoggerProvider(logger, false);
            }
            catch
            {
                return NullLoggerProvider.Instance;
            }
        }

        public static void DisposeLogging()
        {
            LogProvider.DisposeAll();
        }
    }

    internal class DeploymentService : ServiceBase
    {
        #region Fields

        /// <summary>
        /// Both start as no-op instances, so logging calls do nothing rather than throw before
        /// OnStart replaces them or when log setup fails.
        /// </summary>
        private ILoggerProvider _logProvider = NullLoggerProvider.Instance;
        private ILogger _log = NullLogger.Instance;
        /// <summary>
        /// This name is used for the log file and for the SCM entry whose description receives the
        /// result. It defaults to the built-in name, and the first start argument can override it.
        /// </summary>
        private string _scmServiceName;
        private IContainer components;
        #endregion

        #region Ctor\Dtor

        public DeploymentService()
        {
            _scmServiceName = ServiceName = "OneAgentDeploySvc";
            // With AutoLog off, ServiceBase does not write its own start and stop entries to the
            // event log; the service logs to its file instead.
            AutoLog = false;

            InitializeComponent();
        }

        #endregion

        #region Service control methods

        protected override void OnStart(string[] args)
        {
            // Start arguments are the SCM service name, then the command, then the command's
            // arguments. A blank first argument keeps the default name.
            if (args.Length > 0 && !string.IsNullOrWhiteSpace(args[0]))
                _scmServiceName = args[0];
            _logProvider = DeployLoggerConfigurator.InitLogProvider(_scmServiceName);
            _log = _logProvider.CreateLogger(null);
            try
            {
                // With fewer than two arguments there is no command, so an invalid-command-line
                // result is reported and the service is stopped from inside OnStart itself.
                if (args.Length > 1)
                {
                    // The command runs on its own thread so OnStart returns without waiting for
                    // it. Because it is a background thread, it does not keep the process alive
                    // once the service stops.
                    new Thread(() => {
                        try
                        {
                            var result = ExecuteCommand(args[1], args.Skip(2).ToArray());
                            SetCommandResult(result);
                        }
                        catch (Exception ex)
                        {
                            // Deployment errors become the result as they are. Anything else is
                            // logged and wrapped as an unexpected error, so a result is still
                            // reported and the service stops.
                            var dpEx = ex as DeployGException;
                            if (dpEx != null)
                                SetCommandResult(new DeployGResult(dpEx));
                            else
                            {
                                _log.LogError(ex, ex.Message);
                                SetCommandResult(new DeployGResult(new GUnexpectedException(ex.Message, ex)));
                            }
                        }
                    }) {
                        IsBackground = true,
                    }.Start();
                }
                else
                    SetCommandResult(new DeployGResult(new DeployGException(DeployErrors.Deploy.ERROR_INVALID_COMMANDLINE)));
            }
            catch (Exception ex)
            {
                _log.LogError(ex, ex.Message);
                SetCommandResult(new DeployGResult(new GUnexpectedException(ex.Message, ex)));
            }
            _log.LogInformation("OnStart leave.");
        }

        protected override void OnStop()
        {
            _log.LogInformation("Stop service.");
            // Releases the loggers held by LogProvider. This runs after each reported result,
            // because SetCommandResult calls Stop.
            DeployLoggerConfigurator.DisposeLogging();
        }

        #endregion

        #region Private methods

        private DeployGResult ExecuteCommand(string command, string[] args)
        {
            _log.LogInformation("Begin execute command '" + command + "'");
            DeploymentServiceCommands commandCode;
            // Enum.TryParse is case-sensitive here and also accepts numeric text. For example,
            // "42" parses even if no member has that value, and it then reaches the default
            // branch.
            if (!Enum.TryParse(command, out commandCode))
                return new DeployGResult(
                    new DeployGException(DeployErrors.Deploy.ERROR_UNKNOWN_COMMAND, "Unknown command " + command));

            string executingDir = Path.GetDirectoryName(Path.GetFullPath(typeof(DeploymentService).Assembly.Location));
            IDeployAction action;

            switch (commandCode)
            {
                case DeploymentServiceCommands.CheckFileSignature:
                    action = new CheckFileSignatureAction(_log);
                    break;
                case DeploymentServiceCommands.Install:
                    // Product actions receive the service's directory; the signature and .NET
                    // actions need only the logger.
                    action = new InstallProductAction(_log, executingDir);
                    break;
                case DeploymentServiceCommands.Repair:
                    action = new RepairProductAction(_log, executingDir);
                    break;
                case DeploymentServiceCommands.Uninstall:
                    action = new UninstallProductAction(_log, executingDir);
                    break;
                case DeploymentServiceCommands.CheckInstalledDotNetVersion:
                    action = new FindInstalledDotNetComponentVersionAction(_log);
                    break;
                case DeploymentServiceCommands.InstallDotNet:
                    action = new InstallDotNetComponentAction(_log);
                    break;
                case DeploymentServiceCommands.Update:
                    action = new UpdateProductAction(_log, executingDir);
                    break;
                case DeploymentServiceCommands.Patch:
                    action = new PatchProductAction(_log, executingDir);
                    break;
                case DeploymentServiceCommands.CheckCylenoSentrySignature:
                    action = new CheckCylenoSentrySignatureAction(_log);
                    break;
                default:
                    // Reached for parsed values that have no case. The exception is caught in the
                    // OnStart thread and reported as an unexpected error.
                    throw new ArgumentOutOfRangeException(nameof(command), commandCode.ToString());
            }
            // Arguments after the command are handed to the action before it runs, and its outcome
            // is wrapped into the result.
            action.SetArguments(args);
            return new DeployGResult(action.ExecuteAction());
        }

        private void SetCommandResult(DeployGResult result)
        {
            string resultXml = null;

            try
            {
                resultXml = result.AsXml();
                _log.LogInformation(resultXml);

                // The result XML is stored as the service's description in the SCM, where it stays
                // readable after the service stops.
                ScmUtils.SetServiceDescription(_scmServiceName, resultXml);
                // A result without an error maps to ERROR_SUCCESS, so the exit code carries either
                // the action's error code or success.
                this.ExitCode = result.Error?.ErrorCode ?? DeployErrors.Generic.ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to set service description.\r\n\t{detailsXml}", resultXml);
                // If the XML or the description cannot be written, the exit code marks the
                // reporting failure in place of the action's result.
                this.ExitCode = DeployErrors.Deploy.ERROR_SET_RESULT;
            }
            // Stop is called on both paths, so each start ends once a result has been reported.
            Stop();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // DeploymentService
            // 
            this.ServiceName = "OneAgentDeploySvc";
        }

        #endregion
    }

    internal static class Extensions
    {
        /// <summary>
        /// Return specified item of array. If array has not enough items, return <paramref name="defaultValue"/>.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static string GetAt(this string[] array, int index, string defaultValue)
        {
            // A negative index passes this check and then throws at the indexer, and a null array
            // throws on Length.
            if (array.Length <= index)
                return defaultValue;

            return array[index];
        }
    }
}
