using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Proxy server (deployed on instance of VBR) information
    /// </summary>
    [CustomSwaggerSchema(Name = "BackupProxyInfo")]
    public class BackupProxyInfo2
    {
        /// <summary>
        /// Proxy internal id
        /// </summary>
        /// <example>37</example>
        public long BackupProxyId { get; set; }

        /// <summary>
        /// Proxy uid in VBR database
        /// </summary>
        /// <example>99b64754-b661-4a4b-bb35-4b2481eb8e3d</example>
        public Guid? ProxyUidInVbr { get; set; }

        /// <summary>
        /// VBR server internal id
        /// </summary>
        /// <example>24</example>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Proxy name in the VBR DB
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether proxy can be used for new assignments
        /// </summary>
        /// <example>true</example>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Proxy version
        /// </summary>
        /// <example>10.1.1.2261</example>
        public string Version { get; set; }

        /// <summary>
        /// Type of proxy server
        /// </summary>
        /// <example>EvteTo</example>
        public BackupProxyType2 Type { get; set; }

        /// <summary>
        /// Status of the proxy
        /// Possible values: [Online, Offline, Unknown, VersionMismatch, FailedToStart, Disabled, NotResponding, ServerCertificateError, HostCertificateError, MissingCylenoVssSupport]
        /// </summary>
        /// <example>Online</example>
        public BackupProxyState State { get; set; }

        /// <summary>
        /// Number of running tasks on the proxy
        /// </summary>
        /// <example>4</example>
        public int? RunningTasks { get; set; }

        /// <summary>
        /// Maximum number of concurrent tasks for the proxy
        /// </summary>
        /// <example>4</example>
        public int? MaxConcurrentTasks { get; set; }

        /// <summary>
        /// Indicates if the proxy need to be upgraded
        /// </summary>
        /// <example>false</example>
        public bool? UpgradeRequired { get; set; }

        /// <summary>
        /// Proxy transport mode
        /// Possible values [Auto, DirectAccess, VirtualAppliance, NbdNoSan]
        /// </summary>
        /// <example>Auto</example>
        public BackupProxyTransportMode TransportMode { get; set; }

        /// <summary>
        /// If true, then traffic throttling is enabled on the proxy
        /// </summary>
        /// <example>true</example>
        public bool? ThrottlingEnabled { get; set; }
    }
}
