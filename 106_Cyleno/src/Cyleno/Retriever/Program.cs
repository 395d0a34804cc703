/*
 * Entry point of the retriever process. It parses the command line, starts logging, runs a
 * JobExecutor, returns 0 on success or 1 on any failure, and disposes all loggers at the end.
 */
using Serilog;
using System;
using System.Text.RegularExpressions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Settings;
using Cyleno.Retriever.Utils;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using Cyleno.StructuredLogging.Utils;
using SelvoVio;

namespace Cyleno.Retriever
{
    class Program
    {
        private static ILogger Log => LogProvider.GetDefaultLogger(string.Empty);

        public static int Main(string[] args)
        {
            RetrieverConfiguration config;
            try
            {
                config = RetrieverConfiguration.Parse(args);

                // Mode, task id and session id are required; any parse error or missing value logs
                // the error and exits with 1.
                if ((config.Mode == null) || (config.TaskId == null) || (config.SessionId == null))
                {
                    throw new ArgumentException("Invalid program arguments");
                }
            }
            catch (Exception exc)
            {
                // The logger is set up with the default name here because the configuration could
                // not be parsed.
                InitLogger();
                Log.Error(exc);
                Console.WriteLine("This program should not be executed manually");
                return 1;
            }

            InitLogger(config.LogName);

            AppDomainUnhandledExceptionHook.SetHook(Log);
            AssemblyLoadingWatcher.Start(Log);
            try
            {
                var exec = new JobExecutor(config);
                exec.RunJob();
                return 0;
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                // Prefers the exception's UI text when TryGetTextForUi returns one, otherwise its
                // message.
                Console.WriteLine(exc.TryGetTextForUi() ?? exc.Message);
                return 1;
            }
            finally
            {
                LogProvider.DisposeAll();
            }
        }

        private static void InitLogger(string? logName = null)
        {
            // A null or empty log name falls back to "Cyleno.Retriever".
            LogProvider.SetDefaultConfig(c => LogConfiguration.ConfigureForLog(
                c, logName?.EmptyToNull() ?? "Cyleno.Retriever",
                CommonSettings.DetailedLogging,
                ReporterSettings.LogFileSizeLimitBytes,
                ReporterSettings.LogFilesCountLimit,
                ReporterSettings.LogArchivesCountLimit));

            var startInfo = new StartInfo(addCanonicalAppName: false);
            // Masks the value after SecretKey in the logged command line, in any letter case. For
            // example, "/SecretKey=abc" becomes "/SecretKey=***" and "-secretkey:abc" becomes
            // "-secretkey:***".
            startInfo.CmdLine = Regex.Replace(startInfo.CmdLine, @"(?<=[-\\/]SecretKey[\:=])\S+", "***", 
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            LogProvider.LogStartInfo(Log, startInfo);
        }
    }
}
