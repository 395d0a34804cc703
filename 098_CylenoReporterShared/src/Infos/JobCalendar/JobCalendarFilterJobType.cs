/*
 * Job type filters: 1 to 3, 6 and 7 match JobCalendarJobType, but 4 is TapeJob, 5 is absent and
 * cloud kinds use 20 to 24.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarFilterJobType
    {
        Backup = 1,
        BackupCopy = 2,
        CopyVmOrFile = 3,
        TapeJob = 4,
        Replication = 6,
        SureBackup = 7,
        CdpPolicy = 8,
        CloudBackup = 20,
        CloudSnapshot = 21,
        CloudCopy = 22,
        CloudArchive = 23,
        CloudReplica = 24,
    }
}
