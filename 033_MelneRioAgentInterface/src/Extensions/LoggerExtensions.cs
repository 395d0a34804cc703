/*
 * Logs every assembly loaded into the current app domain, both those already present and those
 * loaded later. WatchAssemblyLoading subscribes the watcher to AssemblyLoad first and then replays
 * the current assemblies through the same handler. An assembly loading between those two steps may
 * therefore be logged twice rather than missed. The watcher skips files under the dotnet install
 * folder or the Windows folder, and it shortens paths inside the executing assembly's directory.
 * Exceptions are logged through FunctionError and never propagate.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Interface.Extensions;

public static class LoggerExtensions
{
    public static void WatchAssemblyLoading(this ILogger logger)
    {
        try
        {
            var assemblyLoadingWatcher = new AssemblyLoadingWatcher(logger);
            AppDomain.CurrentDomain.AssemblyLoad += assemblyLoadingWatcher.OnAssemblyLoad;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                assemblyLoadingWatcher.OnAssemblyLoad(null, new AssemblyLoadEventArgs(assembly));
            }
        }
        catch (Exception ex)
        {
            logger.FunctionError(ex, nameof(WatchAssemblyLoading));
        }
    }

    private class AssemblyLoadingWatcher
    {
        /// <summary>
        /// Paths are matched against these prefixes case-insensitively. WinDir is read once, when
        /// this static array is initialized.
        /// </summary>
        private static readonly string[] HidePathPrefix =
            ["C:\\Program Files\\dotnet", WinDir];

        /// <summary>
        /// Used below only when not null; otherwise paths are logged in full.
        /// </summary>
        private static readonly string CurDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).EmptyToNull(false);

        private static string WinDir => Environment.GetFolderPath(Environment.SpecialFolder.Windows);

        private readonly ILogger _mLog;

        public AssemblyLoadingWatcher(ILogger log)
        {
            _mLog = log;
        }

        public void OnAssemblyLoad(object? sender, AssemblyLoadEventArgs args)
        {
            try
            {
                var asm = args.LoadedAssembly;
                var pathName = asm.Location;
                var asmName = asm.GetName().FullName;

                if (asm.IsDynamic)
                {
                    // Dynamic assemblies are logged by name only. Those whose version is missing
                    // or has major version 0 are not logged at all.
                    if ((asm.GetName().Version?.Major ?? 0) == 0)
                    {
                        return;
                    }

                    _mLog.LogInformation($"Loaded dynamic assembly [{asmName}]");
                    return;
                }

                foreach (var hidePathPrefix in HidePathPrefix)
                {
                    if (pathName.StartsWith(hidePathPrefix, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                }

                if (CurDir != null && pathName.StartsWith(CurDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The directory name has no trailing separator, so "C:\App\Lib.dll" under
                    // "C:\App" becomes "\Lib.dll".
                    pathName = pathName.Substring(CurDir.Length);
                }

                _mLog.LogInformation($"Loaded assembly [{asmName}] File: [{pathName}]");
            }
            catch (Exception ex)
            {
                _mLog.FunctionError(ex, nameof(OnAssemblyLoad));
            }
        }
    }
}
