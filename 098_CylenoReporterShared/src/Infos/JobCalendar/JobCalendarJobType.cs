/*
 * Calendar job kinds from 0 to 7, with Unknown at 0 marked by UnknownEnumValue.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarJobType
    {
        [UnknownEnumValue]
        Unknown = 0,
        Backup = 1,
        BackupCopy = 2,
        CopyVmOrFile = 3,
        FileToTape = 4,
        BackupToTape = 5,
        Replication = 6,
        SureBackup = 7,
    }
}
