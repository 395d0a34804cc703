/*
 * Numbers alarm templates by the kind of object they watch, in an unbroken run from 0 to 34.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public enum AlarmTemplateType
    {
        Unknown = 0,
        CaldeRexHost = 1,
        CaldeRexVirtualMachine = 2,
        /// <summary>
        /// Names overlap with AlarmAssignmentObjectType but the numbers do not: CaldeRexDatastore
        /// is 3 here and 9 there, and HyperVHost is 9 here and 19 there, so convert by name, not by
        /// cast.
        /// </summary>
        CaldeRexDatastore = 3,
        CaldeRexVCenterServer = 4,
        CaldeRexCluster = 5,
        CaldeRexAnyObject = 6,
        Internal = 7,
        HyperVVirtualMachine = 8,
        HyperVHost = 9,
        HyperVCluster = 10,
        HyperVAnyObject = 11,
        HyperVLocalStorage = 12,
        VbrBackupServer = 13,
        Vbr = 14,
        VbrRepository = 15,
        VbrProxy = 16,
        VbrEnterpriseManager = 17,
        HyperVCsv = 18,
        VbrWanAccelerator = 19,
        CloudDirectorVApp = 20,
        CloudDirectorOrganization = 21,
        CloudDirectorOrganizationVdc = 22,
        CloudDirectorProviderVdc = 23,
        VbrTapeServer = 24,
        VbrCloudRepository = 25,
        VbrTenantRepository = 26,
        VbrCloudGateway = 27,
        CaldeRexResourcePool = 28,
        VbrIntelligentDiagnostics = 29,
        VbrComputer = 30,
        Vb365Server = 31,
        Vb365Proxy = 32,
        Vb365Repository = 33,
        VbrEnterpriseApplication = 34,
    }
}
