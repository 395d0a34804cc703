/*
 * Declares the contract for building string keys that identify managed objects, backup servers,
 * Hyper-V hosts and cloud entities, and exposes it to COM clients under a fixed interface
 * identifier.
 */
using System.Runtime.InteropServices;

namespace MelneRio.KeyGenerator
{
    [Guid("E9AA09DE-5D33-459E-9450-412FAACD5AFE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IKeyGenerator
    {
        string HostName { get; set; }

        string GenerateMoRefKey(string i_MorefType, string i_MorefValue);

        string GenerateBusniessViewCategoryKey(string categoryName, short objectType);

        string GenerateBusinessViewGroupKey(string categoryName, short objectType, string groupName);

        string GenerateBackupServerKey(string bsName, string emName);

        string GenerateVbmEntityKey(string morefType, string morefValue);

        string GenerateBackupEnterpriseManagerKey(string emName);

        /// <summary>
        /// The null default is compiled into each C# caller that leaves out the argument.
        /// </summary>
        string GenerateBackupObjectKey(string type, string instanceUid, string parentInstanceUid = null);

        string GenerateSCVMMServerKey(string serverName);

        string GenerateHVClusterKey(string clusterName);

        string GenerateHVHostNetworkKey(string serverName, string switchName);

        string ForOrganization(string href);

        string ForNetworkPool(string href);

        string ForCatalog(string href);

        string ForUser(string href);

        string ForVApp(string href);

        string ForVAppTemplate(string href);

        string ForOrganizationVDC(string href);

        string ForProviderVDC(string href);

        string ForVCD();

    }
}
