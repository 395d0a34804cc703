using Serilog;
using Serilog.Events;
using Cyleno.StructuredLogging;

namespace Cyleno.Retriever.Utils
{
    /// <summary>
    /// This class will watch loaded assembly in current appDomain to log such info.
    /// Such info may be useful during debugging to understand version orf which assembly was loaded at the moment.
    /// </summary>
    internal sealed class AssemblyLoadingWatcher
    {
        private static readonly string WinDir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        
        private readonly ILogger _log;


        /// <summary>
        /// Create instance of assemblyLoading logger and start watching
        /// </summary>
        /// <param name="logger"></param>
        public static void Start(ILogger logger)
        {
            try
            {
                var w = new AssemblyLoadingWatcher(logger);
                // Subscribing before enumerating keeps assemblies that load in between from being
                // missed; such an assembly may then be logged twice.
                AppDomain.CurrentDomain.AssemblyLoad += w.OnAssemblyLoad;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Replays assemblies that were already loaded before the handler was attached,
                    // with a null sender.
                    w.OnAssemblyLoad(null, new AssemblyLoadEventArgs(asm));
                }
            }
            catch (Exception e)
            {
                // Failure to start watching is logged and otherwise ignored so startup continues.
                logger.FunctionError(e);
            }
        }


        private AssemblyLoadingWatcher(ILogger log)
        {
            _log = log;
        }

        public void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            try
            {
                var asm = args.LoadedAssembly;
                var name = asm.GetName().FullName;
                // Dynamic assemblies have no file location, so Location is not used for them.
                if (asm.IsDynamic)
                {
                    // Dynamic assemblies with no version or major version 0 are skipped to keep
                    // the log short.
                    if ((asm.GetName().Version?.Major ?? 0) == 0)
                    {
                        return;
                    }
                    _log.Write(LogEventLevel.Debug, "Loaded dynamic assembly [{name}]", name);
                    return;
                }
                // Location is empty for assemblies loaded from bytes, so those fall through to the
                // branch that logs the path.
                if (asm.Location.StartsWith(WinDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    // standard from windows; no need to know its location
                    _log.Write(LogEventLevel.Debug, "Loaded assembly [{name}]", name);
                }
                else
                {
                    _log.Write(LogEventLevel.Debug, "Loaded assembly [{name}] File: [{asmLocation}]", name, asm.Location);
                }
            }
            catch (Exception e)
            {
                // Exceptions are caught so a logging failure never propagates into the runtime's
                // load event.
                _log.FunctionError(e);
            }
        }
    }
}
