/*
 * Settings classes for logging: global defaults plus a dictionary of named log entries, each with
 * a file name, categories and level, bound from the Logging section of the configuration.
 */
using System.Collections.Generic;
using MelneRio.Agent.Configuration.Yaml;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration
{
    public class LoggerGlobalConfig
    {
        public bool DetailedLogging { get; set; } = false;
        public int? LogFileSizeLimitBytes { get; set; }
        public int? LogFilesCountLimit { get; set; }
        public int? LogArchivesCountLimit { get; set; }
        [YamlCustom(SingleLine = true)]
        public CrossPlatformPath LogsFolder { get; set; }
        /// <summary>
        /// Keys are the names of the child sections under Logs.
        /// </summary>
        public Dictionary<string, LoggerConfig>? Logs { get; set; }
    }

    public class LoggerConfig
    {
        public string Filename { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public string[] Categories { get; set; } = System.Array.Empty<string>();
        public string LogLevel { get; set; }

        [YamlCustom(HideIfDefault = true)]
        public bool? MainLog { get; set; }
        [YamlCustom(HideIfDefault = true)]
        public int? LogFileSizeLimitBytes { get; set; }
        [YamlCustom(HideIfDefault = true)]
        public int? LogFilesCountLimit { get; set; }
        [YamlCustom(HideIfDefault = true)]
        public int? LogArchivesCountLimit { get; set; }

        [YamlCustom(HideIfDefault = true)]
        public bool? EfLogSql { get; set; }
        [YamlCustom(HideIfDefault = true)]
        public bool? EfLogTransactions { get; set; }

        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public int[] TreatEventsAsVerbose { get; set; } = System.Array.Empty<int>(); 
    }
}
