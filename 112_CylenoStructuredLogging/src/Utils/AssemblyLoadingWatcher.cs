/*
 * Logs every assembly loaded into the current domain at Debug level. Start subscribes to load
 * events and then replays the assemblies already loaded through the same handler, so both paths
 * log the same way. A failure in either step is reported through the logger.
 */
using System;
using Serilog;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Utils
{
	internal sealed class AssemblyLoadingWatcher
	{
		private static readonly string WinDir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
		private readonly ILogger _log;

		public static void Start(ILogger logger)
		{
			try
			{
				var watcher = new AssemblyLoadingWatcher(logger);
				AppDomain.CurrentDomain.AssemblyLoad += watcher.OnAssemblyLoad;

				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					watcher.OnAssemblyLoad(null, new AssemblyLoadEventArgs(assembly));
				}
			}
			catch (Exception e)
			{
				logger.FunctionError(e);
			}
		}

		private AssemblyLoadingWatcher(ILogger log)
		{
			_log = log;
		}

		private void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			try
			{
				var asm = args.LoadedAssembly;
				var name = asm.GetName().FullName;

				if (asm.IsDynamic)
				{
					// Dynamic assemblies with no version or major version 0 are skipped.
					if ((asm.GetName().Version?.Major ?? 0) == 0) return;

					_log.Write(LogEventLevel.Debug, "Loaded dynamic assembly [{name}]", name);
				}
				else if (asm.Location.StartsWith(WinDir, StringComparison.InvariantCultureIgnoreCase))
				{
					_log.Write(LogEventLevel.Debug, "Loaded assembly [{name}]", name);
				}
				else
				{
					_log.Write(LogEventLevel.Debug, "Loaded assembly [{name}] File: [{location}]", name, asm.Location);
				}
			}
			catch (Exception e)
			{
				_log.FunctionError(e.Message);
			}
		}
	}
}
