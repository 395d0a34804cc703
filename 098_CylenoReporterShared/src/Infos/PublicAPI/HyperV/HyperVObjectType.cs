/*
 * Covers the HyperV part of AlarmAssignmentObjectType with identical numbers, from Host 19 through
 * FileShareFolder 62, plus VirtualInfrastructure 32767; no member is 0, so
 * default(HyperVObjectType) has no name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    public enum HyperVObjectType
    {
        Host = 19,
        Vm = 20,
        Cluster = 21,
        HostGroup = 22,
        ScvmmServer = 23,
        DatastoreFolder = 37,
        PhysicalDisk = 38,
        Csv2008 = 39,
        ClusterResourceFolder = 40,
        Csv2008Folder = 41,
        Csv = 58,
        CsvFolder = 59,
        FileShare = 60,
        FileServer = 61,
        FileShareFolder = 62,
        VirtualInfrastructure = 32767,
    }
}
