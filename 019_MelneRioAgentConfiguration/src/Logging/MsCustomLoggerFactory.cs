/*
 * Builds Microsoft.Extensions.Logging loggers that send each category to one of a set of named
 * Serilog loggers, chosen by configuration. The public factory hands CreateLogger and Dispose to a
 * nested provider. At construction, the provider flattens the configured logs into a list of
 * category prefixes and picks a main log. For each category it takes the first matching prefix, or
 * else the main log, and caches the logger it builds. Logs whose name contains "EF" get an
 * EfCoreMsLogger; the others share one SerilogLoggerProvider per log name and see a shortened
 * category name.
 */
namespace MelneRio.Agent.Configuration.Logging
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Logging.Abstractions;
    using Serilog;
    using Serilog.Extensions.Logging;

    using ILogger = Serilog.ILogger;

    public class MsCustomLoggerFactory : ILoggerFactory
    {
        private readonly MsFilteredLogProvider _loggerProvider;

        public MsCustomLoggerFactory(
            LoggerGlobalConfig config,
            Dictionary<string, ILogger> fileLoggers)
        {
            _loggerProvider = new MsFilteredLogProvider(config, fileLoggers);
        }

        public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
        {
            return _loggerProvider.CreateLogger(categoryName);
        }

        /// <summary>
        /// Added providers are ignored, so every logger comes only from the configuration passed to
        /// the constructor.
        /// </summary>
        public void AddProvider(ILoggerProvider provider) { }

        public void Dispose()
        {
            _loggerProvider.Dispose();
        }

        private class MsFilteredLogProvider : ILoggerProvider
        {
            private readonly ConcurrentDictionary<string, SerilogLoggerProvider> _loggerProviders;
            private readonly ConcurrentDictionary<string, Microsoft.Extensions.Logging.ILogger> _loggers;

            /// <summary>
            /// Holds one entry per non-empty category prefix; CreateLogger uses the first entry
            /// that matches, so list order decides between overlapping prefixes.
            /// </summary>
            private readonly List<(string category, string name, LoggerConfig config)> _categoriesConfig;
            /// <summary>
            /// Stays default, with a null name and config, when no log has MainLog set to true.
            /// </summary>
            private readonly (string name, LoggerConfig config) _defaultLogConfig;
            private readonly List<(string prefix, string newPrefix)> _clearPrefixes;

            private Dictionary<string, ILogger> _fileLoggers;

            public MsFilteredLogProvider(LoggerGlobalConfig config, Dictionary<string, ILogger> fileLoggers)
            {
                _fileLoggers = fileLoggers;
                _loggerProviders = new ConcurrentDictionary<string, SerilogLoggerProvider>(StringComparer.Ordinal);
                _loggers = new ConcurrentDictionary<string, Microsoft.Extensions.Logging.ILogger>(StringComparer.Ordinal);
                // For example, Logs {"app": Categories ["MelneRio.", "Foo"]} gives ("MelneRio.",
                // "app", cfg) and ("Foo", "app", cfg).
                _categoriesConfig = (config.Logs ?? [])
                    .SelectMany(pair => pair.Value.Categories.Select(cat => (cat, pair.Key, pair.Value)))
                    .Where(p => p.Item1.NotEmpty())
                    .ToList();
                _defaultLogConfig = (config.Logs ?? [])
                    .Where(p => p.Value.MainLog.GetValueOrDefault())
                    .Select(p => (p.Key, p.Value))
                    .FirstOrDefault();

                // The first matching prefix wins, so the longer Hosting.Internal entry must come
                // before Hosting. This way "Microsoft.Extensions.Hosting.Internal.Host" becomes
                // "Microsoft.Host" rather than "Microsoft.Internal.Host".
                _clearPrefixes = new List<(string, string)>
                {
                    ("MelneRio.Agent.", ""),
                    ("Microsoft.Extensions.Hosting.Internal.", "Microsoft."),
                    ("Microsoft.Extensions.Hosting.", "Microsoft."),
                    ("Microsoft.EntityFrameworkCore", "EFCore")
                };
            }

            public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
            {
                // Results are cached per category name, including NullLogger results, so a
                // category resolves only once for the life of the provider.
                return _loggers.GetOrAdd(categoryName, arg =>
                {
                    var l = _categoriesConfig
                        .Where(p => categoryName.StartsWith(p.category))
                        .Select(p => (p.name, p.config)).FirstOrDefault();

                    string logName = l.name;
                    LoggerConfig logConfig = l.config;

                    if (logName.IsEmpty())
                    {
                        (logName, logConfig) = _defaultLogConfig;
                    }

                    // Reached when no prefix matches and no main log is configured.
                    if (logName.IsEmpty())
                    {
                        return NullLogger.Instance;
                    }

                    // A configured log name with no matching entry in the file-logger map also
                    // gives a silent logger.
                    if (!_fileLoggers.TryGetValue(logName, out var serilog))
                    {
                        return NullLogger.Instance;
                    }

                    var shortCategoryName = _clearPrefixes
                            .Where(prefix => categoryName.StartsWith(prefix.prefix))
                            .Select(prefix => string.Concat(prefix.newPrefix, categoryName.AsSpan(prefix.prefix.Length)))
                            .FirstOrDefault()
                        ?? categoryName;

                    // This is an ordinal substring test, so any log name containing "EF" takes
                    // this path. These loggers are built per category and get the configuration,
                    // not the shortened name.
                    if (logName.Contains("EF", StringComparison.Ordinal))
                    {
                        return new EfCoreMsLogger(serilog, logConfig);
                    }

                    // The provider is shared by every category that routes to this log name. For
                    // example, "MelneRio.Agent.Jobs.Runner" is logged as "Jobs.Runner".
                    return _loggerProviders
                        .GetOrAdd(logName, _ => new SerilogLoggerProvider(serilog))
                        .CreateLogger(shortCategoryName);
                });
            }

            /// <summary>
            /// Loggers are disposed first, then providers. TryRemove empties both caches, so a
            /// second call finds nothing to dispose.
            /// </summary>
            public void Dispose()
            {
                foreach (var key in _loggers.Keys)
                {
                    if (_loggers.TryRemove(key, out var lg) && lg is IDisposable d)
                    {
                        d.Dispose();
                    }
                }

                foreach (var key in _loggerProviders.Keys)
                {
                    if (_loggerProviders.TryRemove(key, out var lg))
                    {
                        lg.Dispose();
                    }
                }
            }
        }
    }
}
