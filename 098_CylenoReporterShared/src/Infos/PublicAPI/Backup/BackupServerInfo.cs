using System;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// VBR server information
    /// </summary>
    public class BackupServerInfo
    {
        /// <summary>
        /// VBR server ID
        /// </summary>
        /// <example>12</example>
        public long BackupServerId { get; set; }

        /// <summary>
        /// ID of Enterprise Manager server for linked VBR servers
        /// </summary>
        public long? EnterpriseManagerId { get; set; }

        /// <summary>
        /// VBR server name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// VBR server version
        /// </summary>
        /// <example>10.1.1.2261</example>
        public string Version { get; set; }

        /// <summary>
        /// VBR server connection error
        /// </summary>
        /// <example>The RPC server is unavailable</example>
        public string ConnectionError { get; set; }

        /// <summary>
        /// VBR server connection state
        /// Possible values: [Unknown, Connected, Error]
        /// </summary>
        /// <example>Connected</example>
        public BackupServerConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Shows if server is configured for configuration backup
        /// </summary>
        /// <example>true</example>
        public bool? IsConfigurationBackupEnabled { get; set; }

        /// <summary>
        /// Platform type of server
        /// Possible values: [Unknown, Undefined, Saas, Aws, Azure, HyperV, Nimble, EvteTo]
        /// </summary>
        /// <example>EvteTo</example>
        public BackupPlatformType Platform { get; set; }

        /// <summary>
        /// Whether server have either CloudConnect or BackupServiceProvider license
        /// </summary>
        /// <example>true</example>
        public bool? IsCloudConnect { get; set; }

        /// <summary>
        /// Describes if network session breakdown is enabled for this server
        /// </summary>
        /// <example>true</example>
        public bool? IntelligentDiagnosticsEnabled { get; set; }

        /// <summary>
        /// Describes if network traffic and backups remediation is enabled for this server
        /// </summary>
        /// <example>true</example>
        public bool? RemediationActionsEnabled { get; set; }

        /// <summary>
        /// Date and time of the last best practices check
        /// </summary>
        public DateTime? LastBestPracticeCheckDate { get; set; }

        /// <summary>
        /// Best practice status of the configuration. Possible values [Unknown, BestPractice, DeviationFound]
        /// </summary>
        public BestPracticeCheckStatus BestPracticeCheckStatus { get; set; }
    }
}
