using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using Serilog;

namespace Cyleno.StructuredLogging
{
	/// <summary>Log provider</summary>
	public static class LogProvider
	{
		private const string DefaultLogId = "default";

		/// <summary>
		/// Keys are compared without regard to case, so "Default" and "default" refer to the same
		/// provider.
		/// </summary>
		private static ConcurrentDictionary<string, LogProviderInst> LogProviders { get; } = new ConcurrentDictionary<string, LogProviderInst>(StringComparer.InvariantCultureIgnoreCase);
		private static ConcurrentDictionary<string, string> AssembliesToLogId { get; } = new ConcurrentDictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>Defines default log sources configuration</summary>
		public static void SetDefaultConfig(Action<LoggerConfiguration> configBuilder)
		{
			SetConfig(DefaultLogId, configBuilder);
		}

		/// <summary>Defines log sources configuration associated with <paramref name="logId"/> and <paramref name="asms"/></summary>
		public static void SetConfig(string logId, Action<LoggerConfiguration> configBuilder, params Assembly[] asms)
		{
			if (logId == null) 
				throw new ArgumentNullException(nameof(logId));

			if (configBuilder == null) 
				throw new ArgumentNullException(nameof(configBuilder));

			if (asms != null)
			{
				foreach (var asm in asms)
				{
					// Later calls overwrite earlier bindings. The last log id set for an assembly
					// name wins.
					AssembliesToLogId[asm.GetName().Name!] = logId;
				}
			}
			
			var log = LogProviders.GetOrAdd(logId, _ => new LogProviderInst(logId));
			// Replacing the builder discards the current logger. The next GetLogContainer call
			// rebuilds it.
			log.SetBuilder(configBuilder);
		}
		
		/// <summary>Binds <paramref name="assembly"/> with log defined by <paramref name="logId"/></summary>
		public static void BindAssemblyToLog(Assembly assembly, string logId)
		{
			if (assembly == null) 
				throw new ArgumentNullException(nameof(assembly));

			var asmName = assembly.GetName().Name!;

			AssembliesToLogId[asmName] = logId ?? throw new ArgumentNullException(nameof(logId));
		}
		
		internal static readonly AsyncLocal<string> AsyncAsmNameOverride = new AsyncLocal<string>();

		/// <summary>Gets default logger</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Serilog.ILogger GetDefaultLogger(string? sourceContext = null, int stackDeep = 2)
		{
			return GetLogger(sourceContext, DefaultLogId, stackDeep);
		}
		
		/// <summary>Gets the logger defined by <paramref name="logId"/>. Finds the logger by assembly name if <paramref name="logId"/> is not defined</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Serilog.ILogger GetLogger(string? sourceContext = null, string? logId = null, int stackDeep = 1)
		{	
			// The stack is walked only when a value is missing. stackDeep counts frames above this
			// method, and GetDefaultLogger passes 2 to skip itself.
			if (logId == null || sourceContext == null)
			{
				var type = new System.Diagnostics.StackFrame(stackDeep, false).GetMethod().DeclaringType;

				if (sourceContext == null)
				{
					sourceContext = type?.Name ?? String.Empty;
				}

				if (logId == null && type != null)
				{
					// An assembly with no binding leaves logId null, and the default is used
					// below.
					AssembliesToLogId.TryGetValue(type.Assembly.GetName().Name!, out logId);
				}
			}

			if (string.IsNullOrEmpty(logId))
				logId = DefaultLogId;
			
			var log = LogProviders.GetOrAdd(logId, _ => new LogProviderInst(logId));

			if (!String.IsNullOrWhiteSpace(sourceContext))
			{
				// The LogWrapper extends the provider's logger on top of it, so that logger can be
				// rebuilt without invalidating wrappers already handed out.
				return new LogWrapper(log, l => l.ForContext(Serilog.Core.Constants.SourceContextPropertyName, sourceContext, destructureObjects: false));
			}

			return new LogWrapper(log, l => l);
		}
		
		/// <summary>The logger of the calling class, as <see cref="GetLogger(string?, string?, int)"/> called from it gives</summary>
		public static Serilog.ILogger Log
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => GetLogger(null, null, 2);
		}

		/// <summary>Gets the logger as <see cref="GetLogger(string?, string?, int)"/> does, passing on only events at <paramref name="level"/> or above</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Serilog.ILogger GetLogger(string? sourceContext, string? logId, Serilog.Events.LogEventLevel level)
		{
			// stackDeep 2 skips this overload too, so the caller's type names the logger.
			var logger = GetLogger(sourceContext, logId, 2);
			return new Serilog.LoggerConfiguration().MinimumLevel.Is(level).WriteTo.Logger(logger).CreateLogger();
		}
		
		/// <summary>Closes loggers and releases its configurations</summary>
		public static void DisposeAll()
		{
			// Keys is a snapshot, and TryRemove makes sure each provider is disposed only once,
			// even when calls run concurrently.
			foreach (var id in LogProviders.Keys)
			{
				if (LogProviders.TryRemove(id, out var provider))
				{
					provider.Dispose();
				}
			}
		}
		
		/// <summary>Writes start info event by default logger</summary>
		public static void LogStartInfo(this Serilog.ILogger log, StartInfo? startInfo = null)
		{
			if (startInfo == null)
			{
				startInfo = new StartInfo(false);
			}
			
			var border = new string('*', 150);

			log.Information($"\r\n\t{border}\r\n{startInfo.ToString(1)}\r\n\t{border}");
		}
	}
}
