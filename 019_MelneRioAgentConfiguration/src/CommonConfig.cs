/*
 * Settings classes bound from the agent's configuration root, holding its identity and type, the
 * location of the main config file, folder paths and global logging settings.
 */
using MelneRio.Agent.Configuration.Yaml;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration
{
    public class CommonConfig
    {
        public AgentId? AgentId { get; set; }
        public AgentType AgentType { get; set; }

        /// <summary>
        /// Path of the main config file; a relative value is resolved against Folders.ConfigFolder,
        /// or against the process folder when that is empty, with environment variables expanded in
        /// both.
        /// </summary>
        public string? Config { get; set; }

        public CommonFoldersConfig? Folders { get; set; }
        public LoggerGlobalConfig? Logging { get; set; }
    }

    public class CommonFoldersConfig
    {
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? ConfigFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? PackagesFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? AgentPackagesFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? SatellitesFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? StorageFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? MsiFolder { get; set; }
        [YamlCustom(SingleLine = true, HideIfDefault = true)]
        public CrossPlatformPath? SharedCylenoSentry { get; set; }
    }
}
