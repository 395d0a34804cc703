/*
 * Group kinds, numbered like the matching group members of AlarmAssignmentObjectType, for example
 * CaldeRexVm 32 and Computers 90; 117 has no counterpart there, and no member is 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView
{
    public enum BusinessViewGroupType
    {
        CaldeRexVm = 32,
        CaldeRexHost = 33,
        CaldeRexDatastore = 34,
        CaldeRexHostCluster = 35,
        HyperVVm = 54,
        HyperVHost = 55,
        HyperVDatastore = 56,
        HyperVHostCluster = 57,
        Computers = 90,
        EnterpriseApplications = 117,
    }
}
