/*
 * Entry point of the capture tool. The static constructor configures logging from shared reporter
 * settings and logs the command line with cookie values masked. Main parses and validates the
 * arguments, deletes any previous output, runs one Capturer to completion and returns its code as
 * the exit code. An exception becomes the BrowserException's code or UnknownError, and loggers are
 * disposed on every path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text.RegularExpressions;
using Serilog;
using Cyleno.Reporter.Settings;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Utils;

namespace Cyleno.Capture
{
    internal static class Program
    {
        private static readonly ILogger Log;
        private const string LogName = "Cyleno.Capture";

        static Program()
        {
            LogProvider.SetConfig(
                LogName,
                c => LogConfiguration.ConfigureForLog(
                    c,
                    LogName,
                    SelvoVio.CommonSettings.DetailedLogging,
                    SelvoVio.ReporterSettings.LogFileSizeLimitBytes,
                    SelvoVio.ReporterSettings.LogFilesCountLimit,
                    SelvoVio.ReporterSettings.LogArchivesCountLimit,
                    null),
                typeof(Program).Assembly);

            // Logging of start info
            var startInfo = new StartInfo(false);
            // Masks the value after -Cookie, /Cookie or \Cookie followed by ':' or '=', up to the
            // next whitespace; for example, '-Cookie=abc def' is logged as '-Cookie=*** def'.
            startInfo.CmdLine = Regex.Replace(startInfo.CmdLine, @"(?<=[-\\/]Cookie[\:=])\S+", "***",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            LogProvider.LogStartInfo(LogProvider.GetLogger(""), startInfo);

            Log = LogProvider.GetLogger();

            AppDomainUnhandledExceptionHook.SetHook(Log);
        }

        [STAThread]
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private static int Main(string[] args)
        {
            try
            {
                // Parsing and validation come before any Cef setup, so a validation failure exits
                // with ArgumentsError (1) without starting a browser.
                var config = CaptureConfiguration.Parse(args);

                if (!config.Validate(out string error))
                {
                    throw new BrowserException(CaptureRetCodes.ArgumentsError, error);
                }

                // Removes an earlier output, so a failed capture cannot leave an older file
                // looking like a result.
                if (System.IO.File.Exists(config.Output))
                    System.IO.File.Delete(config.Output);

                using (var capturer = new Capturer(config))
                {
                    // Runs Capture on the thread pool so its awaits do not need this STA thread's
                    // context. Blocking on it here then cannot deadlock; GetResult rethrows Capture's own exception
                    // (not wrapped in an AggregateException), so a BrowserException keeps its return code.
                    var retCode = System.Threading.Tasks.Task.Run(()=> capturer.Capture()).GetAwaiter().GetResult();
                    Console.WriteLine("Captured: {0}", new Uri(config.Url).AbsolutePath);
                    return (int)retCode;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                Console.WriteLine(e);
                // UnknownError is cast to -1.
                return e is BrowserException be ? (int) be.RetCode : unchecked((int) CaptureRetCodes.UnknownError);
            }
            finally
            {
                // Runs on both the success and the failure path, after the return value has been
                // chosen.
                LogProvider.DisposeAll();
            }
        }
    }
}
