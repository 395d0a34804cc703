using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Tape servers information
    /// </summary>
    public class TapeServerInfo
    {
        /// <summary>
        /// Tape server internal id
        /// </summary>
        /// <example>1</example>
        public long TapeServerId { get; set; }

        /// <summary>
        /// Tape server uid
        /// </summary>
        /// <example>0e785a97-efcd-4848-bc60-e3835606cd2a</example>
        public Guid? TapeServerUidInVbr { get; set; }

        /// <summary>
        /// VBR server internal id in database
        /// </summary>
        /// <example>1</example>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Tape server name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Tape server version
        /// </summary>
        /// <example>9.5.4.2615</example>
        public string Version { get; set; }

        /// <summary>
        /// Indicates if tape server need to be upgraded
        /// </summary>
        /// <example>false</example>
        public bool? UpgradeRequired { get; set; }
    }
}
