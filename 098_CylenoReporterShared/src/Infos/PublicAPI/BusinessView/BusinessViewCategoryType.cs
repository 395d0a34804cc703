/*
 * Category kinds, numbered like the matching category members of AlarmAssignmentObjectType, for
 * example HyperVVm 50; 116 has no counterpart there, and no member is 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView
{
    public enum BusinessViewCategoryType
    {
        CaldeRexVm = 28,
        CaldeRexHost = 29,
        CaldeRexDatastore = 30,
        CaldeRexHostCluster = 31,
        HyperVVm = 50,
        HyperVHost = 51,
        HyperVDatastore = 52,
        HyperVHostCluster = 53,
        Computers = 89,
        EnterpriseApplications = 116,
    }
}
