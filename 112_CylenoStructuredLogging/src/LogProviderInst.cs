/*
 * Lazily builds and caches one Serilog logger per log id from a replaceable configuration builder,
 * rebuilding it after SetBuilder or Close clears the cache. GetLogContainer reads the cache
 * without locking and otherwise rebuilds under a lock shared by all instances. Once disposed, it
 * hands out a no-op container instead.
 */
using System;
using Serilog;
using Serilog.Core;
using Cyleno.StructuredLogging.Enrichers;

namespace Cyleno.StructuredLogging
{
	internal sealed class LogProviderInst : ILogProvider, IDisposable
	{
		private static readonly object RebuildLock = new object();

		/// <summary>
		/// Volatile so the unlocked read in GetLogContainer sees containers published under the
		/// lock.
		/// </summary>
		private volatile LogContainer? _curLogContainer;
		private bool _disposed;
		private Action<LoggerConfiguration> _logBuilder = _ => { };

		public LogProviderInst(string logId)
		{
			LogId = logId;
		}

		public string LogId { get; }

		public LogContainer GetLogContainer()
		{
			var container = _curLogContainer;

			if (container != null)
			{
				if (!_disposed || container.EmptyLogger)
				{
					return container;
				}
			}
			
			lock (RebuildLock)
			{
				// Re-checked under the lock, because another thread may have built a container
				// while this one waited.
				container = _curLogContainer;
				if (container != null && (!_disposed || container.EmptyLogger))
				{
					return container;
				}

				if (_disposed)
				{
					if (_curLogContainer == null || !_curLogContainer.EmptyLogger)
					{
						return _curLogContainer = new LogContainer();
					}
				}

				var logConfig = new LoggerConfiguration();
				// Verbose is set before the builder runs so the builder can raise it; the four
				// enrichers are added after it.
				logConfig.MinimumLevel.Verbose();
				_logBuilder.Invoke(logConfig);
				logConfig.Enrich.With<ThreadIdEnricher>();
				logConfig.Enrich.With<ProcessIdEnricher>();
				logConfig.Enrich.With<AsyncContextIdEnricher>();
				logConfig.Enrich.With<LogOperationEnricher>();
				var serilogLol = logConfig.CreateLogger();

				return _curLogContainer = new LogContainer(serilogLol, LogId);
			}
		}

		internal void SetBuilder(Action<LoggerConfiguration> builder)
		{
			ILogger? oldLog;
			lock (RebuildLock)
			{
				if (_disposed)
				{
					return;
				}

				_logBuilder = builder;
				oldLog = _curLogContainer?.Inst;
				_curLogContainer = null;
			}

			// The old logger is disposed outside the lock with its exceptions swallowed, so a
			// failing sink cannot break reconfiguration.
			try
			{
				(oldLog as IDisposable)?.Dispose();
			}
			catch (Exception)
			{
				// ignored
			}
		}

		public void Close()
		{
			ILogger? log;
			lock (RebuildLock)
			{
				log = _curLogContainer?.Inst;
				_curLogContainer = null;
			}

			try
			{
				(log as IDisposable)?.Dispose();
			}
			catch (Exception)
			{
			}
		}

		public void Dispose()
		{
			// The flag is set before Close, so a racing GetLogContainer returns an empty container
			// rather than rebuilding a real logger.
			_disposed = true;
			Close();
		}
	}
}
