using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Wan accelerator (deployed on instance of VBR) information
    /// </summary>
    public class WanAcceleratorInfo
    {
        /// <summary>
        /// Wan accelerator internal id
        /// </summary>
        /// <example>38</example>
        public long WanAcceleratorId { get; set; }
        /// <summary>
        /// Wan accelerator uid in VBR database 
        /// </summary>
        /// <example>1a61380c-9482-4f60-801c-bc0f01a28e17</example>
        public Guid? WanAcceleratorUidInVbr { get; set; }
        /// <summary>
        /// VBR server internal id
        /// </summary>
        /// <example>25</example>
        public long? BackupServerId { get; set; }
        /// <summary>
        /// Wan accelerator name
        /// </summary>
        /// <example>192.168.0.200</example>
        public string Name { get; set; }
        /// <summary>
        /// Wan accelerator version
        /// </summary>
        /// <example>10.1.1.2261</example>
        public string Version { get; set; }
        /// <summary>
        /// Wan accelerator capacity (in bytes)
        /// </summary>
        /// <example>36185161728</example>
        public long? CapacityBytes { get; set; }
        /// <summary>
        /// Shows if wan accelerator must be updated to current VBR version
        /// </summary>
        /// <example>true</example>
        public bool? UpgradeRequired { get; set; }
        /// <summary>
        /// Wan accelerator state. Possible values: [Online, Offline, CacheFail, CacheDriveLocked]
        /// </summary>
        /// <example>Online</example>
        public WanAcceleratorState State { get; set; }
        /// <summary>
        /// Available (free) space (in bytes)
        /// </summary>
        /// <example>3%A0510282</example>
        public long? FreeSpaceBytes { get; set; }
        /// <summary>
        /// Used disk space (in bytes)
        /// </summary>
        /// <example>195805184</example>
        public long? UsedSpaceBytes { get; set; }
        /// <summary>
        /// Cache path on wan accelerator
        /// </summary>
        /// <example>C:\Users\All%A0Users\Cyleno\Backup\SourceCache</example>
        public string CachePath { get; set; }
        /// <summary>
        /// Number of source streams
        /// </summary>
        /// <example>2</example>
        public int? Streams { get; set; }
        /// <summary>
        /// Server TCP port
        /// </summary>
        /// <example>6165</example>
        public int? TrafficPort { get; set; }
        /// <summary>
        /// Mode of peer wan accelerators. If true - high network throughput, if false - low network throughput. Null if there is no peer wan accelerator configured.
        /// </summary>
        /// <example>false</example>
        public bool? HighBandwidthMode { get; set; }
    }
}
