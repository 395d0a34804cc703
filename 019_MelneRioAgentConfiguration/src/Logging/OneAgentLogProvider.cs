/*
 * Sets up the agent's Serilog file logs once per process from a LoggerGlobalConfig and exposes
 * them through a Microsoft.Extensions.Logging factory. InitLogsConfig walks each configured log,
 * builds or disables its Serilog logger, and writes start info into it. It then wraps all of them
 * in an MsCustomLoggerFactory and, when any log key contains "VCF", hooks that factory into the
 * communication library's log provider. GetLogger calls made before InitLogsConfig get loggers
 * from NullLoggerFactory, and MainLogSerilog holds a default logger until the main log is built.
 */
using System.Diagnostics;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.Communication;
using MelneRio.Agent.Interface.Models;
using MelneRio.MsLoggerExtensions;

namespace MelneRio.Agent.Configuration.Logging;

using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cyleno.StructuredLogging;

public static class OneAgentLogProvider
{
    public static void InitLogsConfig(LoggerGlobalConfig logGlobalConfig, IConfiguration globalConfig, bool setGlobalLog)
    {
        // Only the first call does any work; later calls return at once, even if they pass a
        // different configuration.
        if (Interlocked.CompareExchange(ref _loggingRegistered, 1, 0) != 0)
            return; //Logging already registered

        logGlobalConfig  ??= new LoggerGlobalConfig();
        logGlobalConfig.Logs ??= new Dictionary<string, LoggerConfig>();

        var serilogLogs = new Dictionary<string, Serilog.ILogger>();
        foreach (var pair in logGlobalConfig.Logs)
        {
            // Only logs whose key contains "VCF" get this explicit text formatter; the others pass
            // null to the rolling file sink.
            var formatter = pair.Key.Contains("VCF", StringComparison.Ordinal) 
                ? new MessageTemplateTextFormatter("{Timestamp:dd.MM.yy HH:mm:ss} [{Level:u3}] {ThreadId} {Message:l}{NewLine:l}{Exception:l}")
                : null;
            // A main log is registered under the name "default" only when setGlobalLog is true;
            // otherwise its own key is used.
            var log = pair.Value.MainLog == true && setGlobalLog ? "default" : pair.Key;
            Serilog.ILogger logger;
            // An empty level, or "none" as matched by EqualsInv, gives a logger that discards
            // everything, and no file is configured for it.
            if (string.IsNullOrEmpty(pair.Value.LogLevel) || pair.Value.LogLevel.EqualsInv("none", true))
            {
                logger = Serilog.Core.Logger.None;
            }
            else
            {
                LogProvider.SetConfig(log, c => ConfigureForLog(c, logGlobalConfig, pair.Value, formatter));
                logger = LogProvider.GetLogger("", log, 1);
            }

            //Log start info
            var startInfo = new StartInfo(false);
            // Only the main log replaces MainLogSerilog and has the configuration values written
            // into its start info; the other logs get an empty StartInfo.
            if (pair.Value.MainLog == true)
            {
                MainLogSerilog = logger;
                FillConfigValues(startInfo, globalConfig);
            }

            LogProvider.LogStartInfo(logger, startInfo);

            // The map is keyed by the configured name, not by the "default" registration name.
            serilogLogs[pair.Key] = logger;

        }

        LoggerFactory = new MsCustomLoggerFactory(logGlobalConfig, serilogLogs);

        //Steps to register VCF logger adapter
        //1) Search for VCF logger configuration
        if (logGlobalConfig.Logs.Any(pair => pair.Key.Contains("VCF", StringComparison.Ordinal)))
        {
            //2) Create VCF microsoft logger instance
            //3) Create adapter -> plugin LogProvider
            Cyleno.SPP.Communication.Logging.LogProvider.Instance.RegisterListener(new VcfLoggerAdapter(LoggerFactory.CreateLogger("VCF")));
        }
    }

    public static Microsoft.Extensions.Logging.ILogger GetLogger(string? sourceContext = null)
    {
        // When no context is given, the name of the calling method's declaring type is used, or an
        // empty string if it cannot be found.
        sourceContext ??= new StackFrame(1).GetMethod()?.DeclaringType?.Name ?? string.Empty;
        return LoggerFactory.CreateLogger(sourceContext);
    }

    public static ILogger<T> GetLogger<T>() => LoggerFactory.CreateLogger<T>();

    private static LoggerConfiguration ConfigureForLog(this LoggerConfiguration conf, LoggerGlobalConfig config, LoggerConfig loggerConfig, ITextFormatter? formatter = null)
    {
        // Both parts have environment variables expanded. If Filename is already an absolute path,
        // Path.Combine ignores LogsFolder.
        var logFilePath = Path.GetFullPath(Path.Combine(Environment.ExpandEnvironmentVariables(config.LogsFolder.ToString()), Environment.ExpandEnvironmentVariables(loggerConfig.Filename)));
        var folderPath = Path.GetDirectoryName(logFilePath) ?? throw new InvalidOperationException("Log folder is null");
        if (!Directory.Exists(folderPath))
            Directory.CreateDirectory(folderPath);

        // DetailedLogging forces Verbose. Otherwise the level is looked up by full name or
        // four-letter prefix, then by Enum.TryParse, and falls back to Information. For example,
        // "warn" gives Warning.
        LogEventLevel level;
        if (config.DetailedLogging)
            level = LogEventLevel.Verbose;
        else if (!LevelsStrings.TryGetValue(loggerConfig.LogLevel, out level) && !Enum.TryParse(loggerConfig.LogLevel, true, out level))
            level = LogEventLevel.Information;

        // Each limit is taken from the log's own setting when that is non-null, and from the
        // global setting when it is null.
        return conf.MinimumLevel.Is(level)
            .WriteTo.RollingFile(path: logFilePath,
                fileSizeLimitBytes: loggerConfig.LogFileSizeLimitBytes ?? config.LogFileSizeLimitBytes,
                fileslimit: loggerConfig.LogFilesCountLimit ?? config.LogFilesCountLimit,
                archiveslimit: loggerConfig.LogArchivesCountLimit ?? config.LogArchivesCountLimit,
                formatter: formatter);
    }

    private static void FillConfigValues(StartInfo info, IConfiguration? globalConfig)
    {
        if (globalConfig == null)
            return;

        IEnumerable<KeyValuePair<string, string?>> infoValues = globalConfig.AsEnumerable();

        // Entries are written in reverse of AsEnumerable order, with each key left-aligned and
        // padded to 55 characters.
        foreach (var configPair in infoValues.Reverse())
        {
            info.Add(($"{configPair.Key,-55}", configPair.Value));
        }
    }

    private static int _loggingRegistered = 0;
    public static Serilog.ILogger MainLogSerilog { get; private set; } = LogProvider.GetDefaultLogger(null, 2);
    public static ILoggerFactory LoggerFactory { get; private set; } = NullLoggerFactory.Instance;
    /// <summary>
    /// Holds both the full names and their first four letters, such as "Information" and "Info".
    /// DistinctBy keeps the first entry when names collide, and lookups ignore case.
    /// </summary>
    private static readonly Dictionary<string, LogEventLevel> LevelsStrings = Enum.GetValues<LogEventLevel>()
        .Select(e => (name: e.ToString(), value: e)).Concat(Enum.GetValues<LogEventLevel>()
            .Select(e => (name: e.ToString()[..4], value: e)))
        .DistinctBy(e => e.name)
        .ToDictionary(e => e.name, e => e.value, StringComparer.InvariantCultureIgnoreCase);
}
