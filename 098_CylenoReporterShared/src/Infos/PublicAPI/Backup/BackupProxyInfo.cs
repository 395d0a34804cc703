using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Represents a backup proxy used for environment monitoring
    /// </summary>
    public class BackupProxyInfo 
    {
        /// <summary>
        /// Backup proxy ID
        /// </summary>
        public long BackupProxyId { get; set; }

        /// <summary>
        /// Proxy UID in VBR
        /// </summary>
        public Guid? ProxyUidInVbr { get; set; }

        /// <summary>
        /// Backup server ID
        /// </summary>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Proxy name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Enabled
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Reflects the proxy type
        /// </summary>
        public BackupProxyType Type { get; set; }

        /// <summary>
        /// Reflects the proxy state
        /// </summary>
        public BackupProxyState State { get; set; }

        /// <summary>
        /// Number of running tasks
        /// </summary>
        public int? RunningTasks { get; set; }

        /// <summary>
        /// Maximum concurrent tasks indicates the number of tasks that a backup proxy can perform simultaneously
        /// </summary>
        public int? MaxConcurrentTasks { get; set; }

        /// <summary>
        /// Indicates whether it is require to upgrade
        /// </summary>
        public bool? UpgradeRequired { get; set; }

        /// <summary>
        /// Transport mode
        /// </summary>
        public BackupProxyTransportMode TransportMode { get; set; }

        /// <summary>
        /// Throttling
        /// </summary>
        public bool? ThrottlingEnabled { get; set; }
    }
}
