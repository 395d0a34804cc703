/*
 * Workload kinds: local ones at 1 to 5 and cloud ones at 20 to 23, leaving 6 to 19 unnamed.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarWorkloadType
    {
        [UnknownEnumValue]
        Unknown = 0,
        VirtualMachine = 1,
        Computer = 2,
        FileShare = 3,
        Database = 4,
        ObjectStorage = 5,
        CloudVirtualMachine = 20,
        CloudDatabase = 21,
        CloudFileShare = 22,
        CloudNetwork = 23
    }
}
