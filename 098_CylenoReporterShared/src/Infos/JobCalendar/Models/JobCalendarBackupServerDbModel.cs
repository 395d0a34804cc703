/*
 * Row shape for backup server data read from the database, mapped by Column attribute names;
 * JobCalendarBackupServerInfo holds the same data for callers.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar.Models
{
    public class JobCalendarBackupServerDbModel
    {
        [Column("bs_id")]
        public int BsId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("version")]
        public Version Version { get; set; }

        /// <summary>
        /// A nullable int here, while JobCalendarBackupServerInfo types license behaviour as the
        /// JobCalendarBackupLicenseBehaviour enum.
        /// </summary>
        [Column("license_behaviour")]
        public int? LicenseBehaviour { get; set; }

        [Column("has_public_cloud")]
        public bool HasPublicCloud { get; set; }
    }
}
