namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    /// <summary>
    /// The values equal the CaldeRex members of the alarm enums, and 7 is named HostAndClusterFolder
    /// here. 32767 is the virtual infrastructure scope.
    /// </summary>
    public enum CaldeRexObjectType
    {
        Unknown = 0,
        Host = 1,
        ResourcePool = 2,
        VCenter = 3,
        Vm = 4,
        HostCluster = 5,
        Datacenter = 6,
        HostAndClusterFolder = 7,
        Datastore = 9,
        DatastoreFolder = 10,
        VApp = 11,
        Network = 12,
        DatastoreCluster = 36,
        VirtualInfrastructure = 32767,
    }
}
