using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// Best practice information about VBR backup server
    /// </summary>
    public class BestPracticeInfo
    {
        /// <summary>
        /// Unique id of the best practice
        /// </summary>
        /// <example>12261b63-d692-4e18-82ba-c01a8cb6a7d2"</example>
        public Guid BestPracticeUid { get; set; }

        /// <summary>
        /// Name of the best practice
        /// </summary>
        /// <example>Backups are not stored on multiple repositories</example>
        public string BestPracticeName { get; set; }

        /// <summary>
        /// VBR server internal id
        /// </summary>
        /// <example>12</example>
        public long BackupServerId { get; set; }

        /// <summary>
        /// VBR server name
        /// </summary>
        public string BackupServerName { get; set; }

        /// <summary>
        /// Best practice description
        /// </summary>
        /// <example>To follow the 3-2-1 backup rule virtual machines backups should be stored in{n}a minimum of three copies on at least two different media, with one copy located offsite.</example>
        public string Recommendation { get; set; }

        /// <summary>
        /// Best practice status of the configuration. Possible values [Unknown, BestPractice, DeviationFound]
        /// </summary>
        public BestPracticeStatus Status { get; set; }

        /// <summary>
        /// Best practice group (category)
        /// </summary>
        public BestPracticeGroup Group { get; set; }
    }
}
