/*
 * vCloud entity manager and the records it returns: it extends IEntityManager with loaders for
 * IVcloudVcInfo records, blocking tasks, stranded items, Vc host systems and datastores, system
 * alerts and storage profiles, plus provider resource pool relations. Credentials go the other way
 * through SetVcenterCreds. Every record interface here is read-only except IVcloudVcCred, which
 * the caller fills.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    [ComVisible(true)]
    [Guid("C5D82C1C-51DC-4811-B06E-BFC0C559AD36")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityManagerVcloud :
        IEntityManager
    {
        /// <summary>
        /// Takes local, org, user and password strings and returns an ILocalUser that the caller
        /// can dispose or log out.
        /// </summary>
        ILocalUser ImpersonateLocalVcdUser(string i_Local, string i_Org, string i_User, string i_Password);
        IVcloudVcInfo[] LoadVcenterInfos();
        /// <summary>
        /// Takes a whole array of IVcloudVcCred records; their setters let the caller build them
        /// before this call.
        /// </summary>
        void SetVcenterCreds(IVcloudVcCred[] i_Creds);

        IVcdBlockingTask[] LoadBlockingTasks();
        IVcdStrandedItem[] LoadStrandedItems();
        IVcdVcHostSystem[] LoadVcHostSystems();
        IVcdVcDatastore[] LoadVcDatastores();

        IVcdProviderVdcResourcePoolRelation[] GetProviderRpRelations();

        IVcdSystemAlert[] LoadSystemAlerts();
        IVcdStorageProfile[] LoadStorageProfiles();
    }

    [ComVisible(true)]
    [Guid("6505D3E6-8A81-4B5C-9BA5-ABAD62F6C42D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcdBlockingTask
    {
        IMoRef Entity { get; }
        string Operation { get; }
        DateTime CreatedTime { get; }   //local time at the vCloud server
        string Status { get; }
        string OwnerName { get; }
        /// <summary>
        /// The org is given as a raw moref string, not as an IMoRef like Entity.
        /// </summary>
        string OrgMorefValue { get; }
        DateTime ExpirationTime { get; }
        string TimeoutAction { get; }
    }

    [ComVisible(true)]
    [Guid("22D43842-8436-4D3D-A076-ACDE2C99A0B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcdStrandedItem
    {
        string Href { get; }
        string EntityName { get; }
        DateTime DeletionTime { get; }  //local time at the vCloud server
    }

    [ComVisible(true)]
    [Guid("F91E0751-52D7-4EEF-8464-7EEA459EAFF7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcdSystemAlert
    {
        string Details { get; }
        IMoRef Entity { get; }
        DateTime Time { get; }  //local time at the vCloud server
        /// <summary>
        /// Severity is a plain int with no enum in this code.
        /// </summary>
        int Severity { get; }
        string Summary { get; }
    }

    [ComVisible(true)]
    [Guid("9F4E9227-138C-4462-9B10-74BF410EFD49")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcloudVcCred
    {
        string Id { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }

    [ComVisible(true)]
    [Guid("006E75F6-1B73-48C5-8C22-BBC2EB09372C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcloudVcInfo
    {
        string Id { get; }
        string Hostname { get; }
        int Port { get; }
        string InstanceId { get; }
    }
}
