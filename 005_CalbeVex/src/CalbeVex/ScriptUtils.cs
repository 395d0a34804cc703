using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    /// <summary>
    /// Values are implicit except where assigned, so inserting a member shifts every implicit value
    /// after it up to the next assigned one. SharedStorage is 0 and License is 69. Values are
    /// passed across COM as a raw byte, so existing numbers must stay fixed.
    /// </summary>
    public enum VIObjectType : byte
    {
        SharedStorage,
        Storage,
        HostSystem,
        VirtualMachine,
        ResourcePool,
        HostVirtualSwitch,
        PhysicalNic,
        ServiceConsole,
        VMKernel,
        Network,
        HostScsiDisk,
        HostParallelScsiHba,
        HostInternetScsiHba,
        Datacenter,
        Folder,
        ClusterComputeResource,
        ServiceNic,
        RootResourcePool,
        NetworkDisconnected,
        VC,
        OrphanedVirtualMachine,
        VirtualDisk,
        HostMultipathInfoPath,
        CustomAttribute,
        VMFile,
        VI,
        ESX,
        HostBlockHba,
        HostFibreChannelHba,
        Permission,
        FileSystemVolumeInfo,
        SCSITopology,
        MultiPathInfo,
        HostScsiTopologyInterface,
        HostScsiTopologyTarget,
        HostScsiTopologyLun,
        HostFileSystemMountInfo,
        HostScsiDiskPartition,
        HostMountInfo,
        HostVmfsVolume,
        HostNasVolume,
        HostMultipathInfoLogicalUnit,
        HostMultipathInfoLogicalUnitPolicy,
        HostTargetTransport,
        HostInternetScsiHbaAuthenticationCapabilities,
        HostInternetScsiHbaAuthenticationProperties,
        HostInternetScsiHbaSendTarget,
        HostInternetScsiHbaDiscoveryCapabilities,
        HostInternetScsiHbaDiscoveryProperties,
        HostInternetScsiHbaIPCapabilities,
        HostInternetScsiHbaIPProperties,
        DatastoreInfo,
        DatastoreSummary,
        Role,
        Privilege,
        User,
        VirtualApp,
        VAppProductInfo,
        VAppOvfSectionInfo,
        VAppPropertyInfo,
        VAppEntityConfigInfo,
        DistributedVirtualSwitch,
        DistributedVirtualPortgroup,
        DistributedVirtualPort,
        HostProfile,
        BV_Category,
        BV_Group,
        BusinessView,
        DatastoreUsage,
        License,
        /// <summary>
        /// The HostPlugStoreTopology block is pinned to 70..75. Adapter through Target take 71..75
        /// and HostPlugStoreTopology itself takes 70. Baseline restarts the count at 76, so
        /// VirtualApp through License keep their earlier values.
        /// </summary>
        HostPlugStoreTopologyAdapter = 71,
        HostPlugStoreTopologyDevice,
        HostPlugStoreTopologyPath,
        HostPlugStoreTopologyPlugin,
        HostPlugStoreTopologyTarget,
        HostPlugStoreTopology = 70,
        Baseline = 76,
        BV_Rule,
        BV_ServerInfo,
        Snapshot,
        BV_DashboardInfo,
        UplinkPortgroup,
        DatastoreFolder,
        VirtualMachineFolder,
        NetworkFolder,
        HostFolder,
        SCVMMServer,
        HV_HostGroup,
        HV_Host,
        HV_FailoverCluster,
        HV_VirtualMachine,
        HV_VirtualDrive,
        StoragePod,
        HV_Storage,
        HV_DiskPartition,
        HV_LogicalDisk,
        HV_VMNetwork,
        HV_ClusterNetwork,
        HV_HostNetwork,
        HV_HostNetworkAdapter,
        HV_ClusterDisk,
        BackupServer,
        BackupEnterpriseManager,
        BackupProxy,
        BackupRepository,
        BackupPowerServer,
        BackupJob,
        BackupVM,
        BackupBackup,
        Backup,
        BackupObjectInJob,
        BackupVmInBackup,
        BackupHost,
        BackupLicense,
        /// <summary>
        /// HV_Share is 115 and HV_ShareHost is 114, which fills the two values after BackupLicense
        /// (113). BackupHostEsx is then pinned to 116, so the sequence runs on to BpAgent at 145
        /// without repeats.
        /// </summary>
        HV_Share = 115,
        HV_ShareHost = 114,
        BackupHostEsx = 116,
        BackupHostVC,
        BackupHostEsxi,
        BackupHostHvServer,
        BackupHostHvCluster,
        BackupHostScvmm,
        vCloud_Organization,
        vCloud_OrganizationVdc,
        vCloud_ProviderVdc,
        vCloud_ProviderVdcRoot,
        vCloud_VCD,
        vCloud_vApp,
        vCloud_VirtualMachine,
        vCloud_Catalog,
        vCloud_User,
        vCloud_NetworkPool,
        vCloud_vAppTemplate,
        vCloud_VC,
        BackupHostVCD,
        VmwTag,
        BackupTapeLibrary,
        BackupCloudTenant,
        BackupCloudGateway,
        ExternalIp,
        BackupTapeServer,
        LocationType,
        WANAccelerator,
        BackupTapeProxy,
        BackupTenantRepository,
        BpAgent,
        /// <summary>
        /// BpEpPlugin is pinned to 167, outside the 0..146 run. Code that sizes arrays or loops by
        /// TYPE_MAX does not cover it.
        /// </summary>
        BpEpPlugin = 167,
        /// <summary>
        /// TYPE_MAX is 146, one past BpAgent (145). It is not above every member, because
        /// BpEpPlugin is 167.
        /// </summary>
        TYPE_MAX = BpAgent + 1
    }

    /// <summary>
    /// Combines several conditions with all-must-match (AND) or any-may-match (OR).
    /// </summary>
    public enum MatchType
    {
        AND,
        OR
    }

    /// <summary>
    /// Implementacja interfejsu long enumeratora.
    /// </summary>
    [ComVisible(true)]
    [Guid("B40C497B-C291-4436-959C-F4ABDD142E2E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvLongEnumerator
    {
        /// <summary>
        /// Writes the next item into Value and returns false when the sequence is exhausted. This
        /// lets COM clients read a list without marshalling a collection.
        /// </summary>
        bool GetNext(ref long Value);
    }

    /// <summary>
    /// Implementacja interfejsu BvPropType enumeratora.
    /// </summary>
    [ComVisible(true)]
    [Guid("22DDC3EF-EE8B-4BF1-958D-B58E9913B765")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvPropTypeEnumerator
    {
        /// <summary>
        /// Same contract as the long enumerator, but yields property type codes as uint.
        /// </summary>
        bool GetNext(ref uint Value);
    }

    /// <summary>
    /// One infrastructure object as queued for addition. ObjectType and Infrastructure cross COM as
    /// bytes elsewhere in this contract.
    /// </summary>
    public interface IBvObject
    {
        long Id { get; set; }
        
        long ParentId { get; set; }
        
        string ObjectName { get; set; }
        
        string MoRef { get; set; }
        
        VIObjectType ObjectType { get; set; }
        
        BvInfrastructureType Infrastructure { get; set; }
    }

    /// <summary>
    /// Implementacja interfejsu BvObjectsChanges.
    /// 
    /// UWAGA ! W pierwszej kolejności w implementacji trzeba dodawać do liście obiekty do usunięci a później do dodania.
    /// W przypadku podniesienia typu obiektu InMemoryObject do typu globalnego lub odwrotnie podniesienia typu globalnego
    /// do typu InMemoryObject listy obiektów do usunięcia i dodania także nie będą się pokrywać. Gdyby implementacja modułu
    /// dodawała najpierw listę obiektów do dodania a później listę obiektów do usunięcia proces usunięcie obiektów z bazy
    /// by mógł usunąć obiekty wcześniej dodane a nie tylko obiekty do usunięcia jak to będzie robił tak jak to jest
    /// zaimplemetnowane teraz tj. najpierw dodaj odpowiednie obiekty a później usuń.
    /// </summary>
    [ComVisible(true)]
    [Guid("51F0095C-358E-40C8-8FAE-CFEB798C626C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvObjectsChanges
    {
        /// <summary>
        /// ObjectType and Infrastructure are raw byte values of VIObjectType and
        /// BvInfrastructureType. An unmapped byte is not rejected by the signature.
        /// </summary>
        void AddNewObject(long ObjectId, long ParentId, string ObjectName, string Moref, byte ObjectType, byte Infrastructure);
        /// <summary>
        /// Deletions must be queued before additions. When an object changes between in-memory and
        /// global kind, the delete and add lists do not overlap, and the order keeps the delete
        /// step from removing rows that were just added.
        /// </summary>
        void MarkObjectToDelete(long ObjectId);
        //
        // Zwraca ilość obiektów do dodania i usunięcia.
        // Ilość tych obiektów jest zwracana, aby ewentualnie
        // rejestratory mogły się z wcześniej przygotować, albo na
        // bardzo duże zmiany w bazie BV przeczekać. (czasami operacje merga trwają ponad 5 minut)
        //
        int GetObjectsToAddCount();
        /// <summary>
        /// Paired with GetObjectsToAddCount so a caller can size its work or wait before a large
        /// merge.
        /// </summary>
        int GetObjectsToDeleteCount();
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        //
        [ComVisible(false)]
        IList<IBvObject> ObjectsToAdd { get; set; }
        /// <summary>
        /// ObjectsToAdd and ObjectsToDelete are hidden from COM. COM callers use AddNewObject and
        /// MarkObjectToDelete instead.
        /// </summary>
        [ComVisible(false)]
        IList<long> ObjectsToDelete { get; set; }
    }

    /// <summary>
    /// Links a policy item to the group it produces. Id is the key used by SetPolicyItemGroup.
    /// </summary>
    public interface IBvPolicyItemGroup
    {
        int Id { get;  }
        
        int GroupId { get; }

        int PolicyItemId { get; }
    }

    /// <summary>
    /// Implementacja metod do obsługi polityk face value.
    /// </summary>
    [ComVisible(true)]
    [Guid("D6C597DE-D91A-4F0D-A8D2-470C5D86D85A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvPolicy
    {
        int Id { get; }

        /// <summary>
        /// When true, matching objects are excluded rather than grouped.
        /// </summary>
        bool ExcludingPolicy { get; }
        
        VIObjectType ObjectType { get; }

        BvInfrastructureType Infrastructure { get; }
        
        string Template { get; set; }
        
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        [ComVisible(false)]
        IBvPolicyItemGroup PolicyItemGroup { get; }

        /// <summary>
        /// Sets the PolicyItemGroup exposed above. It stays visible to COM because that property is
        /// not.
        /// </summary>
        void SetPolicyItemGroup(int PolicyItemGroupId, int GroupId, int PolicyItemId);
    }

    /// <summary>
    /// A single property value. UseInDynamic marks it for use in dynamic category expressions.
    /// </summary>
    public interface IBvProperty
    {
        bool UseInDynamic { get; set; }
        
        object Value { get; }
    }

    /// <summary>
    /// Implementacja interface do wstawiania, usuwania i czyszczenia zmian w strukturze zbioru danych w modułach, dla których dodaje się nowe właściwości.
    /// </summary>
    [ComVisible(true)]
    [Guid("E516AB33-B666-4582-8503-5D42EF94B94B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvPropertiesChanges
    {
        /// <summary>
        /// Each typed overload stores one property keyed by object id. Type is a property type
        /// code, the same kind reported by IBvPropTypeEnumerator.
        /// </summary>
        void AddNewStringProperty(long OblectId, byte ObjectType, byte Infrastructure, uint Type, string PropValue, bool UseInDynamic);
        void AddNewIntProperty(long OblectId, byte ObjectType, byte Infrastructure, uint Type, long PropValue, bool UseInDynamic);
        void AddNewDateTimeProperty(long OblectId, byte ObjectType, byte Infrastructure, uint Type, DateTime PropValue, bool UseInDynamic);
        /// <summary>
        /// Identifies the property by object, kind and type code only; no value is needed to delete
        /// it.
        /// </summary>
        void MarkPropertyToDelete(long OblectId, byte ObjectType, byte Infrastructure, uint Type);

        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        [ComVisible(false)]
        IDictionary<long, BvPropertiesToAdd> PropertiesToAdd { get; set; }
        /// <summary>
        /// Both dictionaries are keyed by object id and are reachable only from .NET.
        /// </summary>
        [ComVisible(false)]
        IDictionary<long, BvPropertiesToDelete> PropertiesToDelete { get; set; }
        /// <summary>
        /// The three counts are settable, so they reflect whatever the implementation or caller
        /// stores and are not derived from the dictionaries.
        /// </summary>
        int PropertiesTotalCount { get; set; }
        int PropertiesToAddCount { get; set; }
        int PropertiesToDeleteCount { get; set; }
    }

    public interface IBvTag
    {
        long ObjectId { get; set; }

        long TagId { get; set; }

        string TagName { get; set; }
        
        string Value { get; set; }
        
        VIObjectType ObjectType { get; set; }
        
        BvInfrastructureType Infrastructure { get; set; }
        
        /// <summary>
        /// When true, the tag should also give rise to a BV group.
        /// </summary>
        bool CreateBvGroup { get; set; }
    }

    /// <summary>
    /// implementacja interfejsu wstawiania, usuwania i czyszczenia zmian w strukturze zbioru danych w modułach, dla których dodaje się nowe lub wykorzystuje istniejące tagi.
    /// 
    /// Jeśli nie moduł nie używa w swojej implementacji tagów to takie moduły nie powinny implementować tego interfejsu.
    /// 
    /// </summary>
    [ComVisible(true)]
    [Guid("635BBDCC-701E-4B1B-B362-FC7A8DCB2F74")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvTagsChanges
    {
        void AddNewTag(long ObjectId, long TagId, string TagName, string TagValue, byte ObjectType, byte Infrastructure, bool CreateBvGroup);

        /// <summary>
        /// IagsCount is passed alongside the object id; the id decides whose tags go into
        /// ObjectsToDeleteTags.
        /// </summary>
        void DeleteTagsForObject(long ObjectId, int IagsCount);

        //
        // Zwraca ilość tagów, które należy dodać i usunąć.
        //
        int TagsTotalCount { get; set; }
        /// <summary>
        /// Add and delete counts are read-only, unlike TagsTotalCount, which a caller may
        /// overwrite.
        /// </summary>
        int TagsToAddCount { get; }
        int TagsToDeleteCount { get; }

        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        [ComVisible(false)]
        IDictionary<long, IList<IBvTag>> TagsToAdd { get; set; }
        /// <summary>
        /// Object ids whose tags are all removed, matching DeleteTagsForObject.
        /// </summary>
        [ComVisible(false)]
        IList<long> ObjectsToDeleteTags { get; set; }
    }

    /// <summary>
    /// Implementacja interface pojedynczego obiektu global group.
    /// </summary>
    [ComVisible(true)]
    [Guid("75EDF556-1E34-4997-A249-76EA400935B3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvOutCategory
    {
        int Id { get; set; }
        
        string Name { get; set; }
        
        byte ObjectType { get; set; }
        
        byte Infrastructure { get; set; }

        /// <summary>
        /// COM path to the category's tag ids. TagIds below is set-only and hidden from COM.
        /// </summary>
        IBvLongEnumerator GetTagIdsEnumerator();
        
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        [ComVisible(false)]
        ISet<long> TagIds { set; }
    }

    /// <summary>
    /// Implementacja interface pojedynczego obiektu global group.
    /// </summary>
    [ComVisible(true)]
    [Guid("50848048-94D4-4B50-9DCD-93E932884C5D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvOutGroup
    {
        /// <summary>
        /// Links the group back to IBvPolicyItemGroup.Id, so groups can be traced to the policy
        /// item that made them.
        /// </summary>
        int PolicyItemGroupId { get; set; }
        
        string GroupName { get; set; }
        
        int CategoryId { get; set; }
        
        /// <summary>
        /// True when membership comes from tags; TagIds then holds the tags used.
        /// </summary>
        bool ByTags { get; set; }

        /// <summary>
        /// Both enumerators are the COM path; ObjectIds and TagIds below are reachable only from
        /// .NET.
        /// </summary>
        IBvLongEnumerator GetObjectIdsEnumerator();
        
        IBvLongEnumerator GetTagIdsEnumerator();
        
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        [ComVisible(false)]
        IList<long> ObjectIds { get; set; }
        
        [ComVisible(false)]
        ISet<long> TagIds { set; }
    }

    /// <summary>
    /// Implementacja interface enumeratora obiektów business view group.
    /// </summary>
    [ComVisible(true)]
    [Guid("AFCDD76D-C88F-4F4D-9173-CF8990C1C475")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvOutGroupEnumerator
    {
        /// <summary>
        /// Returns the next group. The end of the sequence is marked by the implementation, not by
        /// this signature.
        /// </summary>
        IBvOutGroup GetNext();
    }

    /// <summary>
    /// Implementacja interface enumeratora obiektów business view category.
    /// </summary>
    [ComVisible(true)]
    [Guid("2551B826-B87B-4B1B-AA13-2DEAECA916FB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBvOutCategoryEnumerator
    {
        IBvOutCategory GetNext();
    }

    /// <summary>
    /// Implementacja danych do inicjowania scheme baz w wersji już bez enumeratorów.
    /// </summary>
    /// 
    [ComVisible(true)]
    [Guid("C1245EF6-72D9-44B7-9337-285957FD4294")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInitSchemeInData
    {
        /// <summary>
        /// Expression applies when IsDynamic is set. ObjectType and Infrastructure are raw enum
        /// bytes.
        /// </summary>
        void AddCategory(int CategoryId, string Name, bool IsDynamic, byte ObjectType, byte Infrastructure, string Expression);

        /// <summary>
        /// Returns the policy so the caller can attach a policy item group with SetPolicyItemGroup.
        /// </summary>
        IBvPolicy AddPolicy(int PolicyId, bool IsExcludingPolicy, byte ObjectType, byte Infrastructure, string PolicyTemplate);

        /// <summary>
        /// UseOuterTags and UseCsvTags choose which tag sources the scheme expects.
        /// </summary>
        bool UseOuterTags { get; set; }
        
        bool UseCsvTags { get; set; }
        
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        //
        [ComVisible(false)]
        IList<IBvCategory> Categories { get; }
        
        [ComVisible(false)]
        IList<IBvPolicy> Policies { get; }
    }

    /// <summary>
    /// Implementacja danych do przekazywania do procesu bv base schema w wersji już bez enumeratorów.
    /// </summary>
    /// 
    [ComVisible(true)]
    [Guid("B085977B-4D5B-4FE8-8489-95236E5411E1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInitSchemeOutData
    {
        /// <summary>
        /// Filled by InitScheme to tell the caller which tag sources the scheme actually needs.
        /// </summary>
        bool VwTagsUsed { get; set; }
        
        bool VwCustomAttributesUsed { get; set; }
        
        bool HvCustomPropertiesUsed { get; set; }

        /// <summary>
        /// COM view of UsedPropTypes; each value is a VIPropType cast to uint.
        /// </summary>
        IBvPropTypeEnumerator GetUsedPropTypesEnumerator();

        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        [ComVisible(false)]
        ISet<VIPropType> UsedPropTypes { get; set; }
    }

    /// <summary>
    /// Implementacja daych wejściowych dla procesu kategoryzującego w nowej wersji interfejsu već bez enumeratorów.
    /// </summary>
    [ComVisible(true)]
    [Guid("A75CF55B-8E31-4837-B46A-C557AA35AA57")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMergeDataInData
    {
        /// <summary>
        /// Each tag source gets its own change set, so the sources merge independently.
        /// </summary>
        IBvObjectsChanges ObjectsChanges { get; }
        
        IBvPropertiesChanges PropertiesChanges { get; }
        
        IBvTagsChanges VwTagsChanges { get; }
        
        IBvTagsChanges VwCustomAttributesChanges { get; }
        
        IBvTagsChanges HvCustomPropertiesChanges { get; }
        
        IBvTagsChanges CsvTagsChanges { get; }
    }

    /// <summary>
    /// Implementacja daych wyjściowych procesu definiującego nowe reguły kategoryzacji w nowym systemie już bez enumeratorów.
    /// </summary>
    [ComVisible(true)]
    [Guid("9BF5B6A0-E0FF-42D5-BA45-6498B5A15F2C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUpdateCatalogOutData
    {
        IBvOutCategoryEnumerator GetCategoriesEnumerator();
        
        IBvOutGroupEnumerator GetGroupsEnumerator();
        
        /// <summary>
        /// Free-form text returned with the catalog; its format is set by the implementation.
        /// </summary>
        string ExcludeInfo { get; set; }
        
        //
        // Metody wymienione poniżej mogą być używane przez wewnętrzne moduły systemu BV w tej wersji wcześniej bez enumeratorów.
        //
        // *********************************************************
        [ComVisible(false)]
        IList<IBvOutGroup> Groups { get; set; }
        
        [ComVisible(false)]
        IList<IBvOutCategory> Categories { get; set; }
    }

    /// <summary>
    /// Implementacja głównego inerface systemu BV nowej wersji.
    /// </summary>
    [ComVisible(true)]
    [Guid("AB62DD2F-F12B-4913-AD12-81FA6A23EC4A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICatalogizer
    {
        /// <summary>
        /// Must run before MergeData and UpdateCatalog, because it defines categories and policies
        /// and reports which inputs they use.
        /// </summary>
        void InitScheme(IInitSchemeInData inData, IInitSchemeOutData outData);

        /// <summary>
        /// Applies queued object, property and tag changes. Inside each change set, deletions are
        /// queued before additions.
        /// </summary>
        void MergeData(IMergeDataInData inData);

        /// <summary>
        /// intCancelWaitHandle is a native wait handle passed as nint so the long update can be
        /// cancelled across COM.
        /// </summary>
        void UpdateCatalog(nint intCancelWaitHandle, IUpdateCatalogOutData outData);

        /// <summary>
        /// Returns a string describing the script check; its meaning is set by the implementation.
        /// </summary>
        string ValidateScript(string script);
    }
}
