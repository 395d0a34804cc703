/*
 * Describes a backup server for the job calendar: id, name, a System.Version, a support flag,
 * license behaviour and whether it has public cloud.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarBackupServerInfo
    {
        public int BackupServerId { get; set; }
        public string Name { get; set; }
        public Version Version { get; set; }
        public bool Supported { get; set; }
        public JobCalendarBackupLicenseBehaviour LicenseBehaviour { get; set; }
        public bool HasPublicCloud { get; set; }
    }
}
