namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    using System.Xml.Serialization;
    

    [MessageContract(WrapperName="AbdicateDomOwnership", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AbdicateDomOwnershipRequest {

        /// <summary>
        /// Body of the "AbdicateDomOwnership" wrapper element in urn:vim25. Order alone fixes the
        /// sequence of child elements, so _this is written before uuids. Renumbering Order reorders
        /// the message on the wire. Keep the values contiguous from 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// XmlElement on an array writes one "uuids" element per item, with no enclosing list
        /// element. A null array and an empty array both write nothing, so the receiver cannot tell
        /// them apart.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;
    }

    [MessageContract(WrapperName="AbdicateDomOwnershipResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AbdicateDomOwnershipResponse {

        /// <summary>
        /// Repeated "returnval" siblings are gathered into this array. When none arrive, the field
        /// can be left null rather than empty, so test for null before reading Length.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="AddAuthorizationRole", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddAuthorizationRoleRequest {

        /// <summary>
        /// The target object reference goes at Order 0 in every request here. Its element is named
        /// after the field, "_this", so renaming the field renames the element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Second element of "AddAuthorizationRole". It follows _this and precedes the privIds
        /// list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string name;

        /// <summary>
        /// Each privilege id becomes its own "privIds" element after name. The XmlElement name
        /// matches the field name, so keep the two in step when renaming.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("privIds")]
        public string[] privIds;
    }

    [MessageContract(WrapperName="AddAuthorizationRoleResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddAuthorizationRoleResponse {

        /// <summary>
        /// An int defaults to 0 when the element is missing from the reply. A 0 here does not prove
        /// that a returnval element was present.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public int returnval;
    }

    [MessageContract(WrapperName="AddDVPortgroup_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddDVPortgroup_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "spec" element per item.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The field name is singular but it holds an array. Each config spec is written as a
        /// separate "spec" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("spec")]
        public DVPortgroupConfigSpec[] spec;
    }

    [MessageContract(WrapperName="AddDVPortgroup_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddDVPortgroup_TaskResponse {

        /// <summary>
        /// The reply carries a single reference, not an array, so at most one returnval element is
        /// read into it.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="AddDisks_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddDisks_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "disk" element per HostScsiDisk.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An empty or null disk array sends the wrapper with only _this inside.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("disk")]
        public HostScsiDisk[] disk;
    }

    [MessageContract(WrapperName="AddDisks_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddDisks_TaskResponse {

        /// <summary>
        /// Single reference reply. No XmlElement is needed because nothing repeats.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="AddFilterEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddFilterEntitiesRequest {

        /// <summary>
        /// Wire order for "AddFilterEntities": _this, filterId, then the entities list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// filterId must come after _this and before any entities element. Order 1 fixes that.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string filterId;

        /// <summary>
        /// Each entity reference becomes its own "entities" element. The list is written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("entities")]
        public ManagedObjectReference[] entities;
    }

    [MessageContract(WrapperName="AddFilterEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddFilterEntitiesResponse {
    }

    [MessageContract(WrapperName="AddFilter", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddFilterRequest {

        /// <summary>
        /// The class name carries a Request suffix, but only WrapperName reaches the wire, so the
        /// element is "AddFilter". Wire order: _this, providerId, filterName, infoIds.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// providerId and filterName are both plain strings at Orders 1 and 2. Swapping the numbers
        /// swaps their positions in the message.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;

        /// <summary>
        /// Third element, between providerId and the infoIds list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string filterName;

        /// <summary>
        /// Written last, as repeated "infoIds" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("infoIds")]
        public string[] infoIds;
    }

    [MessageContract(WrapperName="AddFilterResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddFilterResponse {

        /// <summary>
        /// The reply is one string rather than a list, so no XmlElement attribute is used.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="AddInternetScsiSendTargets", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddInternetScsiSendTargetsRequest {

        /// <summary>
        /// Wire order: _this, iScsiHbaDevice, then one "targets" element per send target.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A plain string element naming the adapter. It precedes the targets list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaDevice;

        /// <summary>
        /// Each HostInternetScsiHbaSendTarget becomes its own "targets" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("targets")]
        public HostInternetScsiHbaSendTarget[] targets;
    }

    [MessageContract(WrapperName="AddInternetScsiSendTargetsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddInternetScsiSendTargetsResponse {
    }

    [MessageContract(WrapperName="AddInternetScsiStaticTargets", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddInternetScsiStaticTargetsRequest {

        /// <summary>
        /// Same shape as the send-target request, but the items are static targets. Wire order:
        /// _this, iScsiHbaDevice, targets.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Adapter string at Order 1, before the targets.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaDevice;

        /// <summary>
        /// Repeated "targets" elements of HostInternetScsiHbaStaticTarget.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("targets")]
        public HostInternetScsiHbaStaticTarget[] targets;
    }

    [MessageContract(WrapperName="AddInternetScsiStaticTargetsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddInternetScsiStaticTargetsResponse {
    }

    [MessageContract(WrapperName="AddLicense", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddLicenseRequest {

        /// <summary>
        /// Wire order for "AddLicense": _this, licenseKey, then labels.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The key is sent as one string element at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string licenseKey;

        /// <summary>
        /// Each KeyValue pair becomes its own "labels" element after the key.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("labels")]
        public KeyValue[] labels;
    }

    [MessageContract(WrapperName="AddLicenseResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddLicenseResponse {

        /// <summary>
        /// One LicenseManagerLicenseInfo object, read from a single returnval element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public LicenseManagerLicenseInfo returnval;
    }

    [MessageContract(WrapperName="AddMonitoredEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddMonitoredEntitiesRequest {

        /// <summary>
        /// Wire order: _this, providerId, then the entities list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1, ahead of the entity references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;

        /// <summary>
        /// Repeated "entities" elements, one per managed object reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("entities")]
        public ManagedObjectReference[] entities;
    }

    [MessageContract(WrapperName="AddMonitoredEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddMonitoredEntitiesResponse {
    }

    [MessageContract(WrapperName="AddNetworkResourcePool", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddNetworkResourcePoolRequest {

        /// <summary>
        /// Wire order: _this, then one "configSpec" element per pool spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A null or empty configSpec writes only _this inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("configSpec")]
        public DVSNetworkResourcePoolConfigSpec[] configSpec;
    }

    [MessageContract(WrapperName="AddNetworkResourcePoolResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddNetworkResourcePoolResponse {
    }

    [MessageContract(WrapperName="ApplyEvcModeVM_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ApplyEvcModeVM_TaskRequest {

        /// <summary>
        /// Wire order: _this, the mask list, then completeMasks.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each HostFeatureMask becomes its own "mask" element. The whole list comes before the
        /// bool.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("mask")]
        public HostFeatureMask[] mask;

        /// <summary>
        /// A bool is a value type, and nothing in this declaration lets the element be left out.
        /// false is written just like true.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool completeMasks;
    }

    [MessageContract(WrapperName="ApplyEvcModeVM_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ApplyEvcModeVM_TaskResponse {

        /// <summary>
        /// A single reference reply for "ApplyEvcModeVM_Task".
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="AttachScsiLunEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AttachScsiLunEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "lunUuid" element per id.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The field name is singular but it holds many ids, each written as a separate "lunUuid"
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("lunUuid")]
        public string[] lunUuid;
    }

    [MessageContract(WrapperName="AttachScsiLunEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AttachScsiLunEx_TaskResponse {

        /// <summary>
        /// A single reference reply, so no XmlElement attribute.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="BatchAddHostsToCluster_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class BatchAddHostsToCluster_TaskRequest {

        /// <summary>
        /// Six members in order: _this, cluster, newHosts, existingHosts, compResSpec,
        /// desiredState. Any reordering of Order values changes the message.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A second reference, distinct from _this, at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference cluster;

        /// <summary>
        /// Repeated "newHosts" elements. They are all written before any "existingHosts" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("newHosts")]
        public FolderNewHostSpec[] newHosts;

        /// <summary>
        /// Repeated "existingHosts" references. They follow the newHosts list and precede
        /// compResSpec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("existingHosts")]
        public ManagedObjectReference[] existingHosts;

        /// <summary>
        /// One ComputeResourceConfigSpec, written as a single element after both lists.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public ComputeResourceConfigSpec compResSpec;

        /// <summary>
        /// A string at the end of the body. No value set is enforced here.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=5)]
        public string desiredState;
    }

    [MessageContract(WrapperName="BatchAddHostsToCluster_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class BatchAddHostsToCluster_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="BatchAddStandaloneHosts_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class BatchAddStandaloneHosts_TaskRequest {

        /// <summary>
        /// Wire order: _this, newHosts, compResSpec, addConnected.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each FolderNewHostSpec becomes its own "newHosts" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("newHosts")]
        public FolderNewHostSpec[] newHosts;

        /// <summary>
        /// A single spec element between the host list and the bool.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ComputeResourceConfigSpec compResSpec;

        /// <summary>
        /// Written even when false, as nothing here marks it optional. It is always the last
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public bool addConnected;
    }

    [MessageContract(WrapperName="BatchAddStandaloneHosts_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class BatchAddStandaloneHosts_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="CanProvisionObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CanProvisionObjectsRequest {

        /// <summary>
        /// Wire order: _this, the npbs list, then ignoreSatisfiability.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VsanNewPolicyBatch becomes its own "npbs" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("npbs")]
        public VsanNewPolicyBatch[] npbs;

        /// <summary>
        /// Written whether true or false. A caller cannot send the request without it.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool ignoreSatisfiability;
    }

    [MessageContract(WrapperName="CanProvisionObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CanProvisionObjectsResponse {

        /// <summary>
        /// Repeated returnval elements become this array. With no results it can be null.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VsanPolicySatisfiability[] returnval;
    }

    [MessageContract(WrapperName="CheckCompliance_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckCompliance_TaskRequest {

        /// <summary>
        /// Wire order: _this, all "profile" elements, then all "entity" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Both lists hold references. All profile items are written before the first entity item,
        /// so the element name alone separates them.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("profile")]
        public ManagedObjectReference[] profile;

        /// <summary>
        /// Repeated "entity" references. The list comes after the profile list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("entity")]
        public ManagedObjectReference[] entity;
    }

    [MessageContract(WrapperName="CheckCompliance_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckCompliance_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="CheckHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckHostPatch_TaskRequest {

        /// <summary>
        /// Wire order: _this, metaUrls, bundleUrls, then spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each URL string becomes its own "metaUrls" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("metaUrls")]
        public string[] metaUrls;

        /// <summary>
        /// Repeated "bundleUrls" elements. They follow all metaUrls.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("bundleUrls")]
        public string[] bundleUrls;

        /// <summary>
        /// One operation spec, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public HostPatchManagerPatchManagerOperationSpec spec;
    }

    [MessageContract(WrapperName="CheckHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckHostPatch_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="ConfigureVFlashResourceEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ConfigureVFlashResourceEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "devicePath" element per path.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A null or empty array leaves only _this in the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("devicePath")]
        public string[] devicePath;
    }

    [MessageContract(WrapperName="ConfigureVFlashResourceEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ConfigureVFlashResourceEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="ConnectNvmeControllerEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ConnectNvmeControllerEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "connectSpec" element per HostNvmeConnectSpec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each spec is written as a separate "connectSpec" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("connectSpec")]
        public HostNvmeConnectSpec[] connectSpec;
    }

    [MessageContract(WrapperName="ConnectNvmeControllerEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ConnectNvmeControllerEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="DeleteVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DeleteVsanObjectsRequest {

        /// <summary>
        /// Wire order: _this, uuids, then force.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Repeated "uuids" elements, one per object id.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;

        /// <summary>
        /// Written even when false. It is always the last element of the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool force;
    }

    [MessageContract(WrapperName="DeleteVsanObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DeleteVsanObjectsResponse {

        /// <summary>
        /// One result per returnval element. The array can be null when none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostVsanInternalSystemDeleteVsanObjectsResult[] returnval;
    }

    [MessageContract(WrapperName="DetachScsiLunEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DetachScsiLunEx_TaskRequest {

        /// <summary>
        /// Same body shape as the attach request: _this, then repeated "lunUuid" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id is written as a separate "lunUuid" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("lunUuid")]
        public string[] lunUuid;
    }

    [MessageContract(WrapperName="DetachScsiLunEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DetachScsiLunEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="DirectPathProfileManagerList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DirectPathProfileManagerListRequest {

        /// <summary>
        /// Wire order: _this, then one filterSpec element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single spec object, not a list, so no XmlElement attribute.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public DirectPathProfileManagerFilterSpec filterSpec;
    }

    [MessageContract(WrapperName="DirectPathProfileManagerListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DirectPathProfileManagerListResponse {

        /// <summary>
        /// Repeated returnval elements. The array can be null if none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public DirectPathProfileInfo[] returnval;
    }

    [MessageContract(WrapperName="DirectPathProfileManagerQueryCapacity", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DirectPathProfileManagerQueryCapacityRequest {

        /// <summary>
        /// Wire order: _this, target, then the querySpec list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single target element at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public DirectPathProfileManagerTargetEntity target;

        /// <summary>
        /// Repeated "querySpec" elements after the target.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("querySpec")]
        public DirectPathProfileManagerCapacityQuerySpec[] querySpec;
    }

    [MessageContract(WrapperName="DirectPathProfileManagerQueryCapacityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DirectPathProfileManagerQueryCapacityResponse {

        /// <summary>
        /// Repeated returnval capacity results gathered into one array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public DirectPathProfileManagerCapacityResult[] returnval;
    }

    [MessageContract(WrapperName="DisconnectNvmeControllerEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DisconnectNvmeControllerEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "disconnectSpec" element per spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each HostNvmeDisconnectSpec becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("disconnectSpec")]
        public HostNvmeDisconnectSpec[] disconnectSpec;
    }

    [MessageContract(WrapperName="DisconnectNvmeControllerEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DisconnectNvmeControllerEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="DownloadDescriptionTree", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DownloadDescriptionTreeRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="DownloadDescriptionTreeResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DownloadDescriptionTreeResponse {

        /// <summary>
        /// A byte[] is carried as base64 text inside one returnval element, not as repeated
        /// elements. For example, 8 base64 characters decode to 6 bytes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public byte[] returnval;
    }

    [MessageContract(WrapperName="DropConnections", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DropConnectionsRequest {

        /// <summary>
        /// Wire order: _this, then one "listOfConnections" element per connection.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VirtualMachineConnection becomes its own "listOfConnections" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("listOfConnections")]
        public VirtualMachineConnection[] listOfConnections;
    }

    [MessageContract(WrapperName="DropConnectionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DropConnectionsResponse {

        /// <summary>
        /// A bool defaults to false if the element is missing. A false value does not prove the
        /// element was sent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public bool returnval;
    }

    [MessageContract(WrapperName="DvsReconfigureVmVnicNetworkResourcePool_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DvsReconfigureVmVnicNetworkResourcePool_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "configSpec" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each DvsVmVnicResourcePoolConfigSpec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("configSpec")]
        public DvsVmVnicResourcePoolConfigSpec[] configSpec;
    }

    [MessageContract(WrapperName="DvsReconfigureVmVnicNetworkResourcePool_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DvsReconfigureVmVnicNetworkResourcePool_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="FetchDVPortKeys", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchDVPortKeysRequest {

        /// <summary>
        /// Wire order: _this, then one criteria element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single criteria object. No XmlElement attribute is used because it does not repeat.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public DistributedVirtualSwitchPortCriteria criteria;
    }

    [MessageContract(WrapperName="FetchDVPortKeysResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchDVPortKeysResponse {

        /// <summary>
        /// Repeated returnval strings. The array can be null when there are none.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="FetchDVPorts", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchDVPortsRequest {

        /// <summary>
        /// Same request shape as FetchDVPortKeys: _this, then criteria.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single criteria element at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public DistributedVirtualSwitchPortCriteria criteria;
    }

    [MessageContract(WrapperName="FetchDVPortsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchDVPortsResponse {

        /// <summary>
        /// Repeated returnval port objects gathered into one array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public DistributedVirtualPort[] returnval;
    }

    [MessageContract(WrapperName="FetchSystemEventLog", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchSystemEventLogRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="FetchSystemEventLogResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FetchSystemEventLogResponse {

        /// <summary>
        /// Repeated returnval SystemEventInfo entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public SystemEventInfo[] returnval;
    }

    [MessageContract(WrapperName="FindAllByUuid", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FindAllByUuidRequest {

        /// <summary>
        /// Wire order: _this, datacenter, uuid, vmSearch, instanceUuid.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A second reference, distinct from _this, at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datacenter;

        /// <summary>
        /// The uuid is sent as one string element, ahead of both bools.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string uuid;

        /// <summary>
        /// Written even when false, as nothing here marks it optional.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public bool vmSearch;

        /// <summary>
        /// Also written even when false. It is the last element of the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public bool instanceUuid;
    }

    [MessageContract(WrapperName="GenerateLogBundles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GenerateLogBundles_TaskRequest {

        /// <summary>
        /// Wire order: _this, includeDefault, then the host list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// This bool precedes the host references and is sent whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public bool includeDefault;

        /// <summary>
        /// Repeated "host" references, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("host")]
        public ManagedObjectReference[] host;
    }

    [MessageContract(WrapperName="GenerateLogBundles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GenerateLogBundles_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="GetAlarm", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetAlarmRequest {

        /// <summary>
        /// Wire order: _this, then one entity reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference, not a list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;
    }

    [MessageContract(WrapperName="GetAlarmResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetAlarmResponse {

        /// <summary>
        /// Repeated returnval references. The array can be null when none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName="GetAlarmState", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetAlarmStateRequest {

        /// <summary>
        /// Same request shape as GetAlarm: _this, then entity.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;
    }

    [MessageContract(WrapperName="GetAlarmStateResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetAlarmStateResponse {

        /// <summary>
        /// Repeated returnval AlarmState entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public AlarmState[] returnval;
    }

    [MessageContract(WrapperName="GetVsanObjExtAttrs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetVsanObjExtAttrsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "uuids" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own "uuids" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;
    }

    [MessageContract(WrapperName="GetVsanObjExtAttrsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetVsanObjExtAttrsResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="HasPrivilegeOnEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HasPrivilegeOnEntitiesRequest {

        /// <summary>
        /// Wire order: _this, the entity list, sessionId, then the privId list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// All "entity" references are written before sessionId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("entity")]
        public ManagedObjectReference[] entity;

        /// <summary>
        /// A plain string that sits between the two lists.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string sessionId;

        /// <summary>
        /// Repeated "privId" elements, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("privId")]
        public string[] privId;
    }

    [MessageContract(WrapperName="HasPrivilegeOnEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HasPrivilegeOnEntitiesResponse {

        /// <summary>
        /// Repeated returnval EntityPrivilege entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public EntityPrivilege[] returnval;
    }

    [MessageContract(WrapperName="HasPrivilegeOnEntity", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HasPrivilegeOnEntityRequest {

        /// <summary>
        /// Wire order: _this, entity, sessionId, then the privId list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference here, unlike the list in the plural request above.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;

        /// <summary>
        /// A string at Order 2, before the privilege ids.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string sessionId;

        /// <summary>
        /// Each id becomes its own "privId" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("privId")]
        public string[] privId;
    }

    [MessageContract(WrapperName="HasPrivilegeOnEntityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HasPrivilegeOnEntityResponse {

        /// <summary>
        /// Repeated returnval booleans gathered into a bool array. The array can be null if none
        /// arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public bool[] returnval;
    }

    [MessageContract(WrapperName="HttpNfcLeaseGetManifest", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseGetManifestRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="HttpNfcLeaseGetManifestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseGetManifestResponse {

        /// <summary>
        /// Repeated returnval manifest entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HttpNfcLeaseManifestEntry[] returnval;
    }

    [MessageContract(WrapperName="HttpNfcLeaseProbeUrls", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseProbeUrlsRequest {

        /// <summary>
        /// Wire order: _this, files, timeout.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each HttpNfcLeaseSourceFile becomes its own "files" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("files")]
        public HttpNfcLeaseSourceFile[] files;

        /// <summary>
        /// An int with no way to leave it out here. An unset field goes out as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int timeout;
    }

    [MessageContract(WrapperName="HttpNfcLeaseProbeUrlsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseProbeUrlsResponse {

        /// <summary>
        /// Repeated returnval probe results.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HttpNfcLeaseProbeResult[] returnval;
    }

    [MessageContract(WrapperName="HttpNfcLeasePullFromUrls_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeasePullFromUrls_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "files" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each source file is written as its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("files")]
        public HttpNfcLeaseSourceFile[] files;
    }

    [MessageContract(WrapperName="HttpNfcLeasePullFromUrls_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeasePullFromUrls_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="HttpNfcLeaseSetManifestChecksumType", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseSetManifestChecksumTypeRequest {

        /// <summary>
        /// Wire order: _this, then repeated "deviceUrlsToChecksumTypes" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each KeyValue pair is written as a separate element with this name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("deviceUrlsToChecksumTypes")]
        public KeyValue[] deviceUrlsToChecksumTypes;
    }

    [MessageContract(WrapperName="HttpNfcLeaseSetManifestChecksumTypeResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HttpNfcLeaseSetManifestChecksumTypeResponse {
    }

    [MessageContract(WrapperName="InitializeDisks_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class InitializeDisks_TaskRequest {

        /// <summary>
        /// Wire order: _this, then one "mapping" element per VsanHostDiskMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A null or empty mapping array leaves only _this in the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("mapping")]
        public VsanHostDiskMapping[] mapping;
    }

    [MessageContract(WrapperName="InitializeDisks_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class InitializeDisks_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="InstallHostPatchV2_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class InstallHostPatchV2_TaskRequest {

        /// <summary>
        /// Wire order: _this, metaUrls, bundleUrls, vibUrls, spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Repeated "metaUrls" strings, written first among the lists.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("metaUrls")]
        public string[] metaUrls;

        /// <summary>
        /// Repeated "bundleUrls" strings, after all metaUrls.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("bundleUrls")]
        public string[] bundleUrls;

        /// <summary>
        /// Repeated "vibUrls" strings, after all bundleUrls.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("vibUrls")]
        public string[] vibUrls;

        /// <summary>
        /// One operation spec, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public HostPatchManagerPatchManagerOperationSpec spec;
    }

    [MessageContract(WrapperName="InstallHostPatchV2_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class InstallHostPatchV2_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="ListCACertificateRevocationLists", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListCACertificateRevocationListsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="ListCACertificateRevocationListsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListCACertificateRevocationListsResponse {

        /// <summary>
        /// Repeated returnval strings. The array can be null when none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="ListCACertificates", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListCACertificatesRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="ListCACertificatesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListCACertificatesResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="ListKmipServersResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKmipServersResponse {

        /// <summary>
        /// Repeated returnval KmipClusterInfo entries gathered into one array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public KmipClusterInfo[] returnval;
    }

    [MessageContract(WrapperName="ListKmsClusters", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKmsClustersRequest {

        /// <summary>
        /// Wire order: _this, includeKmsServers, managementTypeFilter, statusFilter.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public bool includeKmsServers;

        /// <summary>
        /// An int that is always present in the message. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int managementTypeFilter;

        /// <summary>
        /// Also sent as 0 when unset. It is the last element of the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public int statusFilter;
    }

    [MessageContract(WrapperName="ListKmsClustersResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKmsClustersResponse {

        /// <summary>
        /// Repeated returnval cluster entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public KmipClusterInfo[] returnval;
    }

    [MessageContract(WrapperName="ListSmartCardTrustAnchors", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListSmartCardTrustAnchorsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="ListSmartCardTrustAnchorsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListSmartCardTrustAnchorsResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="MarkPerenniallyReservedEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MarkPerenniallyReservedEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, the lunUuid list, then state.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own "lunUuid" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("lunUuid")]
        public string[] lunUuid;

        /// <summary>
        /// Written even when false. It follows the whole id list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool state;
    }

    [MessageContract(WrapperName="MarkPerenniallyReservedEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MarkPerenniallyReservedEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="MountVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MountVmfsVolumeEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "vmfsUuid" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each volume id is written as its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("vmfsUuid")]
        public string[] vmfsUuid;
    }

    [MessageContract(WrapperName="MountVmfsVolumeEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MountVmfsVolumeEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="MoveDVPort_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveDVPort_TaskRequest {

        /// <summary>
        /// Wire order: _this, the portKey list, then destinationPortgroupKey.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each key becomes its own "portKey" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("portKey")]
        public string[] portKey;

        /// <summary>
        /// A single string after all port keys.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string destinationPortgroupKey;
    }

    [MessageContract(WrapperName="MoveDVPort_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveDVPort_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="MoveIntoFolder_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveIntoFolder_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "list" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each reference becomes its own element named "list", not one element holding them all.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("list")]
        public ManagedObjectReference[] list;
    }

    [MessageContract(WrapperName="MoveIntoFolder_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveIntoFolder_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="MoveIntoResourcePool", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveIntoResourcePoolRequest {

        /// <summary>
        /// Same body shape as MoveIntoFolder_Task: _this, then repeated "list" references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each reference is written as a separate "list" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("list")]
        public ManagedObjectReference[] list;
    }

    [MessageContract(WrapperName="MoveIntoResourcePoolResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveIntoResourcePoolResponse {
    }

    [MessageContract(WrapperName="MoveVirtualDisk_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveVirtualDisk_TaskRequest {

        /// <summary>
        /// Seven members in order: _this, sourceName, sourceDatacenter, destName, destDatacenter,
        /// force, profile.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The source string comes before its datacenter reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string sourceName;

        /// <summary>
        /// A reference at Order 2, paired with sourceName.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference sourceDatacenter;

        /// <summary>
        /// The destination string comes after both source members.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public string destName;

        /// <summary>
        /// A reference at Order 4, paired with destName.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public ManagedObjectReference destDatacenter;

        /// <summary>
        /// Written even when false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=5)]
        public bool force;

        /// <summary>
        /// Repeated "profile" elements, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=6)]
        [XmlElement("profile")]
        public VirtualMachineProfileSpec[] profile;
    }

    [MessageContract(WrapperName="MoveVirtualDisk_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MoveVirtualDisk_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="NotifyAffectedServices", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class NotifyAffectedServicesRequest {

        /// <summary>
        /// Wire order: _this, then repeated "services" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each service name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("services")]
        public string[] services;
    }

    [MessageContract(WrapperName="NotifyAffectedServicesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class NotifyAffectedServicesResponse {
    }

    [MessageContract(WrapperName="PerformVsanUpgrade_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PerformVsanUpgrade_TaskRequest {

        /// <summary>
        /// Wire order: _this, cluster, three bools, then excludeHosts.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A reference distinct from _this, at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference cluster;

        /// <summary>
        /// Each of the three bools that follow is sent whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool performObjectUpgrade;

        /// <summary>
        /// Order 3, between performObjectUpgrade and allowReducedRedundancy.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public bool downgradeFormat;

        /// <summary>
        /// The last bool, ahead of the host list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public bool allowReducedRedundancy;

        /// <summary>
        /// Repeated "excludeHosts" references, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=5)]
        [XmlElement("excludeHosts")]
        public ManagedObjectReference[] excludeHosts;
    }

    [MessageContract(WrapperName="PerformVsanUpgrade_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PerformVsanUpgrade_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="PostHealthUpdates", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PostHealthUpdatesRequest {

        /// <summary>
        /// Wire order: _this, providerId, then the updates list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;

        /// <summary>
        /// Each HealthUpdate becomes its own "updates" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("updates")]
        public HealthUpdate[] updates;
    }

    [MessageContract(WrapperName="PostHealthUpdatesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PostHealthUpdatesResponse {
    }

    [MessageContract(WrapperName="PowerOnMultiVM_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PowerOnMultiVM_TaskResponse {

        /// <summary>
        /// A single reference reply for "PowerOnMultiVM_Task".
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="PromoteDisks_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PromoteDisks_TaskRequest {

        /// <summary>
        /// Wire order: _this, unlink, then the disks list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// This bool precedes the disk list and is sent even when false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public bool unlink;

        /// <summary>
        /// Each VirtualDisk becomes its own "disks" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("disks")]
        public VirtualDisk[] disks;
    }

    [MessageContract(WrapperName="PromoteDisks_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class PromoteDisks_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="QueryAssignedLicenses", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAssignedLicensesRequest {

        /// <summary>
        /// Wire order: _this, then entityId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string entityId;
    }

    [MessageContract(WrapperName="QueryAssignedLicensesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAssignedLicensesResponse {

        /// <summary>
        /// Repeated returnval assignments gathered into one array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public LicenseAssignmentManagerLicenseAssignment[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailableDisksForVmfs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableDisksForVmfsRequest {

        /// <summary>
        /// Wire order: _this, then datastore.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference, not a list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
    }

    [MessageContract(WrapperName="QueryAvailableDisksForVmfsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableDisksForVmfsResponse {

        /// <summary>
        /// Repeated returnval HostScsiDisk entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostScsiDisk[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailableDvsSpec", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableDvsSpecRequest {

        /// <summary>
        /// Wire order: _this, then recommended.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public bool recommended;
    }

    [MessageContract(WrapperName="QueryAvailableDvsSpecResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableDvsSpecResponse {

        /// <summary>
        /// Repeated returnval product specs.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public DistributedVirtualSwitchProductSpec[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailablePartition", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailablePartitionRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryAvailablePartitionResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailablePartitionResponse {

        /// <summary>
        /// Repeated returnval partitions.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostDiagnosticPartition[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailablePerfMetric", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailablePerfMetricRequest {

        /// <summary>
        /// Wire order: _this, entity, beginTime, endTime, intervalId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;

        /// <summary>
        /// A DateTime is written as xs:dateTime. A Utc value gets a "Z", a Local value gets its
        /// offset, and an Unspecified value gets no zone. Nothing here lets it be omitted, so
        /// default(DateTime) goes out as 0001-01-01T00:00:00.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public System.DateTime beginTime;

        /// <summary>
        /// The same DateTime rules apply. It is written right after beginTime.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public System.DateTime endTime;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public int intervalId;
    }

    [MessageContract(WrapperName="QueryAvailablePerfMetricResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailablePerfMetricResponse {

        /// <summary>
        /// Repeated returnval PerfMetricId entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public PerfMetricId[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailableSsds", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableSsdsRequest {

        /// <summary>
        /// Wire order: _this, then vffsPath.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string vffsPath;
    }

    [MessageContract(WrapperName="QueryAvailableSsdsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableSsdsResponse {

        /// <summary>
        /// Repeated returnval HostScsiDisk entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostScsiDisk[] returnval;
    }

    [MessageContract(WrapperName="QueryAvailableTimeZones", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableTimeZonesRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryAvailableTimeZonesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAvailableTimeZonesResponse {

        /// <summary>
        /// Repeated returnval time zones.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostDateTimeSystemTimeZone[] returnval;
    }

    [MessageContract(WrapperName="QueryBoundVnics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryBoundVnicsRequest {

        /// <summary>
        /// Wire order: _this, then iScsiHbaName.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaName;
    }

    [MessageContract(WrapperName="QueryBoundVnicsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryBoundVnicsResponse {

        /// <summary>
        /// Repeated returnval port entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public IscsiPortInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryCandidateNics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCandidateNicsRequest {

        /// <summary>
        /// Same request shape as QueryBoundVnics.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaName;
    }

    [MessageContract(WrapperName="QueryCandidateNicsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCandidateNicsResponse {

        /// <summary>
        /// Repeated returnval port entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public IscsiPortInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryCmmds", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCmmdsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "queries" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each query becomes its own "queries" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("queries")]
        public HostVsanInternalSystemCmmdsQuery[] queries;
    }

    [MessageContract(WrapperName="QueryCmmdsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCmmdsResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="QueryConfigOptionDescriptor", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryConfigOptionDescriptorRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryConfigOptionDescriptorResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryConfigOptionDescriptorResponse {

        /// <summary>
        /// Repeated returnval descriptors.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineConfigOptionDescriptor[] returnval;
    }

    [MessageContract(WrapperName="QueryConnections", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryConnectionsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryConnectionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryConnectionsResponse {

        /// <summary>
        /// Repeated returnval connections.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineConnection[] returnval;
    }

    [MessageContract(WrapperName="QueryCryptoKeyStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCryptoKeyStatusRequest {

        /// <summary>
        /// Wire order: _this, the keyIds list, then checkKeyBitMap.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each CryptoKeyId becomes its own "keyIds" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("keyIds")]
        public CryptoKeyId[] keyIds;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int checkKeyBitMap;
    }

    [MessageContract(WrapperName="QueryCryptoKeyStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCryptoKeyStatusResponse {

        /// <summary>
        /// Repeated returnval key status entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public CryptoManagerKmipCryptoKeyStatus[] returnval;
    }

    [MessageContract(WrapperName="QueryDescriptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDescriptionsRequest {

        /// <summary>
        /// Wire order: _this, then host.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference host;
    }

    [MessageContract(WrapperName="QueryDescriptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDescriptionsResponse {

        /// <summary>
        /// Repeated returnval log descriptors.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public DiagnosticManagerLogDescriptor[] returnval;
    }

    [MessageContract(WrapperName="QueryDisksForVsan", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDisksForVsanRequest {

        /// <summary>
        /// Wire order: _this, then repeated "canonicalName" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each name is written as a separate element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("canonicalName")]
        public string[] canonicalName;
    }

    [MessageContract(WrapperName="QueryDisksForVsanResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDisksForVsanResponse {

        /// <summary>
        /// Repeated returnval disk results.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VsanHostDiskResult[] returnval;
    }

    [MessageContract(WrapperName="QueryDisksUsingFilter", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDisksUsingFilterRequest {

        /// <summary>
        /// Wire order: _this, filterId, compRes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1, before the compute resource reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string filterId;

        /// <summary>
        /// A single reference, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference compRes;
    }

    [MessageContract(WrapperName="QueryDisksUsingFilterResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDisksUsingFilterResponse {

        /// <summary>
        /// Repeated returnval disk ids.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualDiskId[] returnval;
    }

    [MessageContract(WrapperName="QueryEvents", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryEventsRequest {

        /// <summary>
        /// Wire order: _this, filter, eventViewSpec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single filter spec, not a list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public EventFilterSpec filter;

        /// <summary>
        /// A single view spec, written after filter.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public EventManagerEventViewSpec eventViewSpec;
    }

    [MessageContract(WrapperName="QueryEventsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryEventsResponse {

        /// <summary>
        /// Repeated returnval events gathered into one array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Event[] returnval;
    }

    [MessageContract(WrapperName="QueryExtensionIpAllocationUsage", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryExtensionIpAllocationUsageRequest {

        /// <summary>
        /// Wire order: _this, then repeated "extensionKeys" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each key becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("extensionKeys")]
        public string[] extensionKeys;
    }

    [MessageContract(WrapperName="QueryExtensionIpAllocationUsageResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryExtensionIpAllocationUsageResponse {

        /// <summary>
        /// Repeated returnval usage entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ExtensionManagerIpAllocationUsage[] returnval;
    }

    [MessageContract(WrapperName="QueryFaultToleranceCompatibilityEx", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFaultToleranceCompatibilityExRequest {

        /// <summary>
        /// Wire order: _this, then forLegacyFt.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public bool forLegacyFt;
    }

    [MessageContract(WrapperName="QueryFaultToleranceCompatibilityExResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFaultToleranceCompatibilityExResponse {

        /// <summary>
        /// Repeated returnval faults. The array can be null when none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public LocalizedMethodFault[] returnval;
    }

    [MessageContract(WrapperName="QueryFaultToleranceCompatibility", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFaultToleranceCompatibilityRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryFaultToleranceCompatibilityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFaultToleranceCompatibilityResponse {

        /// <summary>
        /// Repeated returnval faults.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public LocalizedMethodFault[] returnval;
    }

    [MessageContract(WrapperName="QueryFilterEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterEntitiesRequest {

        /// <summary>
        /// Wire order: _this, then filterId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string filterId;
    }

    [MessageContract(WrapperName="QueryFilterEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterEntitiesResponse {

        /// <summary>
        /// Repeated returnval references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName="QueryFilterInfoIds", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterInfoIdsRequest {

        /// <summary>
        /// Same request shape as QueryFilterEntities.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string filterId;
    }

    [MessageContract(WrapperName="QueryFilterInfoIdsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterInfoIdsResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryFilterList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterListRequest {

        /// <summary>
        /// Wire order: _this, then providerId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;
    }

    [MessageContract(WrapperName="QueryFilterListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryFilterListResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryHealthUpdateInfos", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHealthUpdateInfosRequest {

        /// <summary>
        /// Wire order: _this, then providerId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;
    }

    [MessageContract(WrapperName="QueryHealthUpdateInfosResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHealthUpdateInfosResponse {

        /// <summary>
        /// Repeated returnval HealthUpdateInfo entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HealthUpdateInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryHealthUpdates", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHealthUpdatesRequest {

        /// <summary>
        /// Wire order: _this, then providerId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;
    }

    [MessageContract(WrapperName="QueryHealthUpdatesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHealthUpdatesResponse {

        /// <summary>
        /// Repeated returnval HealthUpdate entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HealthUpdate[] returnval;
    }

    [MessageContract(WrapperName="QueryIPAllocations", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIPAllocationsRequest {

        /// <summary>
        /// Wire order: _this, dc, poolId, extensionKey.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference dc;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int poolId;

        /// <summary>
        /// A string written after poolId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public string extensionKey;
    }

    [MessageContract(WrapperName="QueryIPAllocationsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIPAllocationsResponse {

        /// <summary>
        /// Repeated returnval allocations.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public IpPoolManagerIpAllocation[] returnval;
    }

    [MessageContract(WrapperName="QueryIoFilterInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIoFilterInfoRequest {

        /// <summary>
        /// Wire order: _this, then compRes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference compRes;
    }

    [MessageContract(WrapperName="QueryIoFilterInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIoFilterInfoResponse {

        /// <summary>
        /// Repeated returnval filter info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ClusterIoFilterInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryIpPools", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIpPoolsRequest {

        /// <summary>
        /// Wire order: _this, then dc.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference dc;
    }

    [MessageContract(WrapperName="QueryIpPoolsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryIpPoolsResponse {

        /// <summary>
        /// Repeated returnval pools.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public IpPool[] returnval;
    }

    [MessageContract(WrapperName="QueryLicenseSourceAvailability", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryLicenseSourceAvailabilityRequest {

        /// <summary>
        /// Wire order: _this, then host.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference host;
    }

    [MessageContract(WrapperName="QueryLicenseSourceAvailabilityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryLicenseSourceAvailabilityResponse {

        /// <summary>
        /// Repeated returnval availability entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public LicenseAvailabilityInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryLockdownExceptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryLockdownExceptionsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryLockdownExceptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryLockdownExceptionsResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryManagedBy", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryManagedByRequest {

        /// <summary>
        /// Wire order: _this, then extensionKey.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string extensionKey;
    }

    [MessageContract(WrapperName="QueryManagedByResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryManagedByResponse {

        /// <summary>
        /// Repeated returnval references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName="QueryMigrationDependencies", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryMigrationDependenciesRequest {

        /// <summary>
        /// Wire order: _this, then repeated "pnicDevice" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each device name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("pnicDevice")]
        public string[] pnicDevice;
    }

    [MessageContract(WrapperName="QueryMigrationDependenciesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryMigrationDependenciesResponse {

        /// <summary>
        /// A single dependency object, not a list, so no XmlElement attribute.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public IscsiMigrationDependency returnval;
    }

    [MessageContract(WrapperName="QueryModules", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryModulesRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryModulesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryModulesResponse {

        /// <summary>
        /// Repeated returnval module entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public KernelModuleInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryMonitoredEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryMonitoredEntitiesRequest {

        /// <summary>
        /// Wire order: _this, then providerId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;
    }

    [MessageContract(WrapperName="QueryMonitoredEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryMonitoredEntitiesResponse {

        /// <summary>
        /// Repeated returnval references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName="QueryNetworkHint", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryNetworkHintRequest {

        /// <summary>
        /// Wire order: _this, then repeated "device" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each device name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("device")]
        public string[] device;
    }

    [MessageContract(WrapperName="QueryNetworkHintResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryNetworkHintResponse {

        /// <summary>
        /// Repeated returnval hint entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public PhysicalNicHintInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryObjectsOnPhysicalVsanDisk", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryObjectsOnPhysicalVsanDiskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "disks" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each disk id is written as a separate element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("disks")]
        public string[] disks;
    }

    [MessageContract(WrapperName="QueryObjectsOnPhysicalVsanDiskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryObjectsOnPhysicalVsanDiskResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="QueryOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryOptionsRequest {

        /// <summary>
        /// Wire order: _this, then name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string name;
    }

    [MessageContract(WrapperName="QueryOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryOptionsResponse {

        /// <summary>
        /// Repeated returnval OptionValue entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public OptionValue[] returnval;
    }

    [MessageContract(WrapperName="QueryPartitionCreateOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPartitionCreateOptionsRequest {

        /// <summary>
        /// Wire order: _this, storageType, diagnosticType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1, before diagnosticType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string storageType;

        /// <summary>
        /// A string at Order 2, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string diagnosticType;
    }

    [MessageContract(WrapperName="QueryPartitionCreateOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPartitionCreateOptionsResponse {

        /// <summary>
        /// Repeated returnval create options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostDiagnosticPartitionCreateOption[] returnval;
    }

    [MessageContract(WrapperName="QueryPathSelectionPolicyOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPathSelectionPolicyOptionsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryPathSelectionPolicyOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPathSelectionPolicyOptionsResponse {

        /// <summary>
        /// Repeated returnval policy options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostPathSelectionPolicyOption[] returnval;
    }

    [MessageContract(WrapperName="QueryPerfCounterByLevel", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfCounterByLevelRequest {

        /// <summary>
        /// Wire order: _this, then level.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public int level;
    }

    [MessageContract(WrapperName="QueryPerfCounterByLevelResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfCounterByLevelResponse {

        /// <summary>
        /// Repeated returnval counter info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public PerfCounterInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryPerfCounter", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfCounterRequest {

        /// <summary>
        /// Wire order: _this, then repeated "counterId" ints.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element. An empty array sends none.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("counterId")]
        public int[] counterId;
    }

    [MessageContract(WrapperName="QueryPerfCounterResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfCounterResponse {

        /// <summary>
        /// Repeated returnval counter info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public PerfCounterInfo[] returnval;
    }

    [MessageContract(WrapperName="QueryPerf", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfRequest {

        /// <summary>
        /// Wire order: _this, then repeated "querySpec" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each PerfQuerySpec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("querySpec")]
        public PerfQuerySpec[] querySpec;
    }

    [MessageContract(WrapperName="QueryPerfResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPerfResponse {

        /// <summary>
        /// Repeated returnval metric bases.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public PerfEntityMetricBase[] returnval;
    }

    [MessageContract(WrapperName="QueryPhysicalVsanDisks", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPhysicalVsanDisksRequest {

        /// <summary>
        /// Wire order: _this, then repeated "props" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each property name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("props")]
        public string[] props;
    }

    [MessageContract(WrapperName="QueryPhysicalVsanDisksResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPhysicalVsanDisksResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="QueryProviderList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryProviderListRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryProviderListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryProviderListResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryStorageArrayTypePolicyOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryStorageArrayTypePolicyOptionsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryStorageArrayTypePolicyOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryStorageArrayTypePolicyOptionsResponse {

        /// <summary>
        /// Repeated returnval policy options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostStorageArrayTypePolicyOption[] returnval;
    }

    [MessageContract(WrapperName="QuerySupportedFeatures", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySupportedFeaturesRequest {

        /// <summary>
        /// Wire order: _this, then host.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference host;
    }

    [MessageContract(WrapperName="QuerySupportedFeaturesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySupportedFeaturesResponse {

        /// <summary>
        /// Repeated returnval feature info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public LicenseFeatureInfo[] returnval;
    }

    [MessageContract(WrapperName="QuerySyncingVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySyncingVsanObjectsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "uuids" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;
    }

    [MessageContract(WrapperName="QuerySyncingVsanObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySyncingVsanObjectsResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="QuerySystemUsers", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySystemUsersRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QuerySystemUsersResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySystemUsersResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryUnmonitoredHosts", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnmonitoredHostsRequest {

        /// <summary>
        /// Wire order: _this, providerId, cluster.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1, before the cluster reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;

        /// <summary>
        /// A single reference, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference cluster;
    }

    [MessageContract(WrapperName="QueryUnmonitoredHostsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnmonitoredHostsResponse {

        /// <summary>
        /// Repeated returnval references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName="QueryUnownedFiles", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnownedFilesRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryUnownedFilesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnownedFilesResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryUnresolvedVmfsVolume", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnresolvedVmfsVolumeRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryUnresolvedVmfsVolumeResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnresolvedVmfsVolumeResponse {

        /// <summary>
        /// Repeated returnval volumes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostUnresolvedVmfsVolume[] returnval;
    }

    [MessageContract(WrapperName="QueryUnresolvedVmfsVolumes", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnresolvedVmfsVolumesRequest {

        /// <summary>
        /// The wrapper name differs from the singular form above only by its trailing "s". XML
        /// names must match exactly.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryUnresolvedVmfsVolumesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUnresolvedVmfsVolumesResponse {

        /// <summary>
        /// Repeated returnval volumes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostUnresolvedVmfsVolume[] returnval;
    }

    [MessageContract(WrapperName="QueryUsedVlanIdInDvs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUsedVlanIdInDvsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryUsedVlanIdInDvsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryUsedVlanIdInDvsResponse {

        /// <summary>
        /// Repeated returnval ints gathered into an int array. The array can be null when none
        /// arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public int[] returnval;
    }

    [MessageContract(WrapperName="QueryVmfsConfigOption", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsConfigOptionRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="QueryVmfsConfigOptionResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsConfigOptionResponse {

        /// <summary>
        /// Repeated returnval config options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VmfsConfigOption[] returnval;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreCreateOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreCreateOptionsRequest {

        /// <summary>
        /// Wire order: _this, devicePath, vmfsMajorVersion.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Here devicePath is a single string, unlike the array of the same name elsewhere in this
        /// file.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string devicePath;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int vmfsMajorVersion;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreCreateOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreCreateOptionsResponse {

        /// <summary>
        /// Repeated returnval datastore options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VmfsDatastoreOption[] returnval;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreExpandOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreExpandOptionsRequest {

        /// <summary>
        /// Wire order: _this, then datastore.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreExpandOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreExpandOptionsResponse {

        /// <summary>
        /// Repeated returnval datastore options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VmfsDatastoreOption[] returnval;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreExtendOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreExtendOptionsRequest {

        /// <summary>
        /// Wire order: _this, datastore, devicePath, suppressExpandCandidates.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;

        /// <summary>
        /// A string at Order 2.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string devicePath;

        /// <summary>
        /// Written whether true or false. It is always the last element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public bool suppressExpandCandidates;
    }

    [MessageContract(WrapperName="QueryVmfsDatastoreExtendOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVmfsDatastoreExtendOptionsResponse {

        /// <summary>
        /// Repeated returnval datastore options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VmfsDatastoreOption[] returnval;
    }

    [MessageContract(WrapperName="QueryVsanObjectUuidsByFilter", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanObjectUuidsByFilterRequest {

        /// <summary>
        /// Wire order: _this, uuids, limit, version.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own "uuids" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int limit;

        /// <summary>
        /// Also sent as 0 when unset. It is the last element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public int version;
    }

    [MessageContract(WrapperName="QueryVsanObjectUuidsByFilterResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanObjectUuidsByFilterResponse {

        /// <summary>
        /// Repeated returnval strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanObjectsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "uuids" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;
    }

    [MessageContract(WrapperName="QueryVsanObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanObjectsResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="QueryVsanStatistics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanStatisticsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "labels" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Here labels are plain strings, unlike the KeyValue labels in the license requests.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("labels")]
        public string[] labels;
    }

    [MessageContract(WrapperName="QueryVsanStatisticsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVsanStatisticsResponse {

        /// <summary>
        /// The reply is a single string. This type does not parse its contents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="ReadNextEvents", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReadNextEventsRequest {

        /// <summary>
        /// Wire order: _this, then maxCount.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public int maxCount;
    }

    [MessageContract(WrapperName="ReadNextEventsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReadNextEventsResponse {

        /// <summary>
        /// Repeated returnval events. The array can be null when none arrive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Event[] returnval;
    }

    [MessageContract(WrapperName="ReadPreviousEvents", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReadPreviousEventsRequest {

        /// <summary>
        /// Same request shape as ReadNextEvents.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public int maxCount;
    }

    [MessageContract(WrapperName="ReadPreviousEventsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReadPreviousEventsResponse {

        /// <summary>
        /// Repeated returnval events.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Event[] returnval;
    }

    [MessageContract(WrapperName="ReconfigurationSatisfiable", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReconfigurationSatisfiableRequest {

        /// <summary>
        /// Wire order: _this, the pcbs list, then ignoreSatisfiability.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VsanPolicyChangeBatch becomes its own "pcbs" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("pcbs")]
        public VsanPolicyChangeBatch[] pcbs;

        /// <summary>
        /// Written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool ignoreSatisfiability;
    }

    [MessageContract(WrapperName="ReconfigurationSatisfiableResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReconfigurationSatisfiableResponse {

        /// <summary>
        /// Repeated returnval satisfiability entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VsanPolicySatisfiability[] returnval;
    }

    [MessageContract(WrapperName="ReconfigureDVPort_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReconfigureDVPort_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "port" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each DVPortConfigSpec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("port")]
        public DVPortConfigSpec[] port;
    }

    [MessageContract(WrapperName="ReconfigureDVPort_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReconfigureDVPort_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RectifyDvsHost_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RectifyDvsHost_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "hosts" references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each reference becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("hosts")]
        public ManagedObjectReference[] hosts;
    }

    [MessageContract(WrapperName="RectifyDvsHost_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RectifyDvsHost_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RefreshDVPortState", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RefreshDVPortStateRequest {

        /// <summary>
        /// Wire order: _this, then repeated "portKeys" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each key becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("portKeys")]
        public string[] portKeys;
    }

    [MessageContract(WrapperName="RefreshDVPortStateResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RefreshDVPortStateResponse {
    }

    [MessageContract(WrapperName="RegisterHealthUpdateProvider", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RegisterHealthUpdateProviderRequest {

        /// <summary>
        /// Wire order: _this, name, then the healthUpdateInfo list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string name;

        /// <summary>
        /// Each HealthUpdateInfo is written as its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("healthUpdateInfo")]
        public HealthUpdateInfo[] healthUpdateInfo;
    }

    [MessageContract(WrapperName="RegisterHealthUpdateProviderResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RegisterHealthUpdateProviderResponse {

        /// <summary>
        /// A single string reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public string returnval;
    }

    [MessageContract(WrapperName="RemoveDatastoreEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDatastoreEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "datastore" references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The field name is singular but it holds many references, one element each.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("datastore")]
        public ManagedObjectReference[] datastore;
    }

    [MessageContract(WrapperName="RemoveDatastoreEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDatastoreEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RemoveDiskMapping_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDiskMapping_TaskRequest {

        /// <summary>
        /// Wire order: _this, mapping, maintenanceSpec, timeout.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VsanHostDiskMapping becomes its own "mapping" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("mapping")]
        public VsanHostDiskMapping[] mapping;

        /// <summary>
        /// A single spec element after the mapping list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public HostMaintenanceSpec maintenanceSpec;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public int timeout;
    }

    [MessageContract(WrapperName="RemoveDiskMapping_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDiskMapping_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RemoveDisk_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDisk_TaskRequest {

        /// <summary>
        /// Wire order: _this, disk, maintenanceSpec, timeout.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each HostScsiDisk becomes its own "disk" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("disk")]
        public HostScsiDisk[] disk;

        /// <summary>
        /// A single spec element after the disk list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public HostMaintenanceSpec maintenanceSpec;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public int timeout;
    }

    [MessageContract(WrapperName="RemoveDisk_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveDisk_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RemoveFilterEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveFilterEntitiesRequest {

        /// <summary>
        /// Wire order: _this, filterId, then the entities list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string filterId;

        /// <summary>
        /// Repeated "entities" references, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("entities")]
        public ManagedObjectReference[] entities;
    }

    [MessageContract(WrapperName="RemoveFilterEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveFilterEntitiesResponse {
    }

    [MessageContract(WrapperName="RemoveInternetScsiSendTargets", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveInternetScsiSendTargetsRequest {

        /// <summary>
        /// Wire order: _this, iScsiHbaDevice, targets, force.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaDevice;

        /// <summary>
        /// Each send target becomes its own "targets" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("targets")]
        public HostInternetScsiHbaSendTarget[] targets;

        /// <summary>
        /// Written even when false. It follows all targets.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public bool force;
    }

    [MessageContract(WrapperName="RemoveInternetScsiSendTargetsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveInternetScsiSendTargetsResponse {
    }

    [MessageContract(WrapperName="RemoveInternetScsiStaticTargets", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveInternetScsiStaticTargetsRequest {

        /// <summary>
        /// Wire order: _this, iScsiHbaDevice, targets. Unlike the send-target removal above, there
        /// is no force member.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaDevice;

        /// <summary>
        /// Each static target becomes its own "targets" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("targets")]
        public HostInternetScsiHbaStaticTarget[] targets;
    }

    [MessageContract(WrapperName="RemoveInternetScsiStaticTargetsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveInternetScsiStaticTargetsResponse {
    }

    [MessageContract(WrapperName="RemoveMonitoredEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveMonitoredEntitiesRequest {

        /// <summary>
        /// Wire order: _this, providerId, then the entities list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string providerId;

        /// <summary>
        /// Repeated "entities" references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("entities")]
        public ManagedObjectReference[] entities;
    }

    [MessageContract(WrapperName="RemoveMonitoredEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveMonitoredEntitiesResponse {
    }

    [MessageContract(WrapperName="RemoveNetworkResourcePool", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveNetworkResourcePoolRequest {

        /// <summary>
        /// Wire order: _this, then repeated "key" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each key is written as its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("key")]
        public string[] key;
    }

    [MessageContract(WrapperName="RemoveNetworkResourcePoolResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveNetworkResourcePoolResponse {
    }

    [MessageContract(WrapperName="ReplaceCACertificatesAndCRLs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReplaceCACertificatesAndCRLsRequest {

        /// <summary>
        /// Wire order: _this, all "caCert" strings, then all "caCrl" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// All certificates are written before the first caCrl element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("caCert")]
        public string[] caCert;

        /// <summary>
        /// Repeated "caCrl" strings, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("caCrl")]
        public string[] caCrl;
    }

    [MessageContract(WrapperName="ReplaceCACertificatesAndCRLsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReplaceCACertificatesAndCRLsResponse {
    }

    [MessageContract(WrapperName="ReplaceSmartCardTrustAnchors", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReplaceSmartCardTrustAnchorsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "certs" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each certificate string becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("certs")]
        public string[] certs;
    }

    [MessageContract(WrapperName="ReplaceSmartCardTrustAnchorsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReplaceSmartCardTrustAnchorsResponse {
    }

    [MessageContract(WrapperName="ResetCounterLevelMapping", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetCounterLevelMappingRequest {

        /// <summary>
        /// Wire order: _this, then repeated "counters" ints.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each counter id is written separately. An empty array sends none.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("counters")]
        public int[] counters;
    }

    [MessageContract(WrapperName="ResetCounterLevelMappingResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetCounterLevelMappingResponse {
    }

    [MessageContract(WrapperName="ResetEntityPermissions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetEntityPermissionsRequest {

        /// <summary>
        /// Wire order: _this, entity, then the permission list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;

        /// <summary>
        /// Each Permission becomes its own "permission" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("permission")]
        public Permission[] permission;
    }

    [MessageContract(WrapperName="ResetEntityPermissionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetEntityPermissionsResponse {
    }

    [MessageContract(WrapperName="ResolveMultipleUnresolvedVmfsVolumesEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "resolutionSpec" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each spec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("resolutionSpec")]
        public HostUnresolvedVmfsResolutionSpec[] resolutionSpec;
    }

    [MessageContract(WrapperName="ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="ResolveMultipleUnresolvedVmfsVolumes", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResolveMultipleUnresolvedVmfsVolumesRequest {

        /// <summary>
        /// Same request body as the Ex_Task variant, under a different wrapper name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each spec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("resolutionSpec")]
        public HostUnresolvedVmfsResolutionSpec[] resolutionSpec;
    }

    [MessageContract(WrapperName="ResolveMultipleUnresolvedVmfsVolumesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResolveMultipleUnresolvedVmfsVolumesResponse {

        /// <summary>
        /// Repeated returnval results rather than one reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostUnresolvedVmfsResolutionResult[] returnval;
    }

    [MessageContract(WrapperName="RetrieveAllPermissions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveAllPermissionsRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveAllPermissionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveAllPermissionsResponse {

        /// <summary>
        /// Repeated returnval permissions.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Permission[] returnval;
    }

    [MessageContract(WrapperName="RetrieveArgumentDescription", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveArgumentDescriptionRequest {

        /// <summary>
        /// Wire order: _this, then eventTypeId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string eventTypeId;
    }

    [MessageContract(WrapperName="RetrieveArgumentDescriptionResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveArgumentDescriptionResponse {

        /// <summary>
        /// Repeated returnval argument descriptions.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public EventArgDesc[] returnval;
    }

    [MessageContract(WrapperName="RetrieveCertificateInfoList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveCertificateInfoListRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveCertificateInfoListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveCertificateInfoListResponse {

        /// <summary>
        /// Repeated returnval certificate info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostCertificateManagerCertificateInfo[] returnval;
    }

    [MessageContract(WrapperName="RetrieveDiskPartitionInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveDiskPartitionInfoRequest {

        /// <summary>
        /// Wire order: _this, then repeated "devicePath" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each path becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("devicePath")]
        public string[] devicePath;
    }

    [MessageContract(WrapperName="RetrieveDiskPartitionInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveDiskPartitionInfoResponse {

        /// <summary>
        /// Repeated returnval partition info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostDiskPartitionInfo[] returnval;
    }

    [MessageContract(WrapperName="RetrieveDynamicPassthroughInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveDynamicPassthroughInfoRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveDynamicPassthroughInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveDynamicPassthroughInfoResponse {

        /// <summary>
        /// Repeated returnval passthrough info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineDynamicPassthroughInfo[] returnval;
    }

    [MessageContract(WrapperName="RetrieveEntityPermissions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveEntityPermissionsRequest {

        /// <summary>
        /// Wire order: _this, entity, inherited.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;

        /// <summary>
        /// Written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public bool inherited;
    }

    [MessageContract(WrapperName="RetrieveEntityPermissionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveEntityPermissionsResponse {

        /// <summary>
        /// Repeated returnval permissions.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Permission[] returnval;
    }

    [MessageContract(WrapperName="RetrieveHostAccessControlEntries", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveHostAccessControlEntriesRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveHostAccessControlEntriesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveHostAccessControlEntriesResponse {

        /// <summary>
        /// Repeated returnval access control entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostAccessControlEntry[] returnval;
    }

    [MessageContract(WrapperName="RetrieveKmipServersStatus_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveKmipServersStatus_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "clusters" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each KmipClusterInfo is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("clusters")]
        public KmipClusterInfo[] clusters;
    }

    [MessageContract(WrapperName="RetrieveKmipServersStatus_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveKmipServersStatus_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="RetrieveRolePermissions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveRolePermissionsRequest {

        /// <summary>
        /// Wire order: _this, then roleId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public int roleId;
    }

    [MessageContract(WrapperName="RetrieveRolePermissionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveRolePermissionsResponse {

        /// <summary>
        /// Repeated returnval permissions.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public Permission[] returnval;
    }

    [MessageContract(WrapperName="RetrieveUserGroups", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveUserGroupsRequest {

        /// <summary>
        /// Eight members in order: _this, domain, searchStr, belongsToGroup, belongsToUser,
        /// exactMatch, findUsers, findGroups.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// The four strings at Orders 1 to 4 are written in that fixed sequence.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string domain;

        /// <summary>
        /// A string at Order 2.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string searchStr;

        /// <summary>
        /// A string at Order 3.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public string belongsToGroup;

        /// <summary>
        /// A string at Order 4, the last before the bools.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public string belongsToUser;

        /// <summary>
        /// Each of the three bools that follow is written whether true or false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=5)]
        public bool exactMatch;

        /// <summary>
        /// Order 6.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=6)]
        public bool findUsers;

        /// <summary>
        /// Order 7, the last element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=7)]
        public bool findGroups;
    }

    [MessageContract(WrapperName="RetrieveUserGroupsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveUserGroupsResponse {

        /// <summary>
        /// Repeated returnval search results.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public UserSearchResult[] returnval;
    }

    [MessageContract(WrapperName="RetrieveVendorDeviceGroupInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVendorDeviceGroupInfoRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveVendorDeviceGroupInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVendorDeviceGroupInfoResponse {

        /// <summary>
        /// Repeated returnval device group info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineVendorDeviceGroupInfo[] returnval;
    }

    [MessageContract(WrapperName="RetrieveVgpuDeviceInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVgpuDeviceInfoRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveVgpuDeviceInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVgpuDeviceInfoResponse {

        /// <summary>
        /// Repeated returnval device info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineVgpuDeviceInfo[] returnval;
    }

    [MessageContract(WrapperName="RetrieveVgpuProfileInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVgpuProfileInfoRequest {

        /// <summary>
        /// The request body holds only the target reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveVgpuProfileInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveVgpuProfileInfoResponse {

        /// <summary>
        /// Repeated returnval profile info entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineVgpuProfileInfo[] returnval;
    }

    [MessageContract(WrapperName="RunVsanPhysicalDiskDiagnostics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RunVsanPhysicalDiskDiagnosticsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "disks" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each disk id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("disks")]
        public string[] disks;
    }

    [MessageContract(WrapperName="RunVsanPhysicalDiskDiagnosticsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RunVsanPhysicalDiskDiagnosticsResponse {

        /// <summary>
        /// Repeated returnval diagnostics results.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] returnval;
    }

    [MessageContract(WrapperName="ScanHostPatchV2_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ScanHostPatchV2_TaskRequest {

        /// <summary>
        /// Wire order: _this, metaUrls, bundleUrls, spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Repeated "metaUrls" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("metaUrls")]
        public string[] metaUrls;

        /// <summary>
        /// Repeated "bundleUrls" strings, after all metaUrls.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("bundleUrls")]
        public string[] bundleUrls;

        /// <summary>
        /// One operation spec, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public HostPatchManagerPatchManagerOperationSpec spec;
    }

    [MessageContract(WrapperName="ScanHostPatchV2_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ScanHostPatchV2_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="ScanHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ScanHostPatch_TaskRequest {

        /// <summary>
        /// Wire order: _this, repository, then the updateID list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single locator element at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public HostPatchManagerLocator repository;

        /// <summary>
        /// Each id becomes its own "updateID" element. The capital "ID" must match exactly.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("updateID")]
        public string[] updateID;
    }

    [MessageContract(WrapperName="ScanHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ScanHostPatch_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="SetDisplayTopology", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class SetDisplayTopologyRequest {

        /// <summary>
        /// Wire order: _this, then repeated "displays" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each topology entry is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("displays")]
        public VirtualMachineDisplayTopology[] displays;
    }

    [MessageContract(WrapperName="SetDisplayTopologyResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class SetDisplayTopologyResponse {
    }

    [MessageContract(WrapperName="SetEntityPermissions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class SetEntityPermissionsRequest {

        /// <summary>
        /// Wire order: _this, entity, then the permission list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A single reference at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;

        /// <summary>
        /// Each Permission becomes its own "permission" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("permission")]
        public Permission[] permission;
    }

    [MessageContract(WrapperName="SetEntityPermissionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class SetEntityPermissionsResponse {
    }

    [MessageContract(WrapperName="StageHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class StageHostPatch_TaskRequest {

        /// <summary>
        /// Wire order: _this, metaUrls, bundleUrls, vibUrls, spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Repeated "metaUrls" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("metaUrls")]
        public string[] metaUrls;

        /// <summary>
        /// Repeated "bundleUrls" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("bundleUrls")]
        public string[] bundleUrls;

        /// <summary>
        /// Repeated "vibUrls" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("vibUrls")]
        public string[] vibUrls;

        /// <summary>
        /// One operation spec, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public HostPatchManagerPatchManagerOperationSpec spec;
    }

    [MessageContract(WrapperName="StageHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class StageHostPatch_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="TurnDiskLocatorLedOff_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class TurnDiskLocatorLedOff_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "scsiDiskUuids" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("scsiDiskUuids")]
        public string[] scsiDiskUuids;
    }

    [MessageContract(WrapperName="TurnDiskLocatorLedOff_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class TurnDiskLocatorLedOff_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="TurnDiskLocatorLedOn_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class TurnDiskLocatorLedOn_TaskRequest {

        /// <summary>
        /// Same body shape as the LED-off request.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("scsiDiskUuids")]
        public string[] scsiDiskUuids;
    }

    [MessageContract(WrapperName="TurnDiskLocatorLedOn_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class TurnDiskLocatorLedOn_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UninstallHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UninstallHostPatch_TaskRequest {

        /// <summary>
        /// Wire order: _this, the bulletinIds list, then spec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own "bulletinIds" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("bulletinIds")]
        public string[] bulletinIds;

        /// <summary>
        /// One operation spec, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public HostPatchManagerPatchManagerOperationSpec spec;
    }

    [MessageContract(WrapperName="UninstallHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UninstallHostPatch_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UnmapVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmapVmfsVolumeEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "vmfsUuid" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("vmfsUuid")]
        public string[] vmfsUuid;
    }

    [MessageContract(WrapperName="UnmapVmfsVolumeEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmapVmfsVolumeEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UnmountDiskMapping_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmountDiskMapping_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "mapping" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VsanHostDiskMapping is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("mapping")]
        public VsanHostDiskMapping[] mapping;
    }

    [MessageContract(WrapperName="UnmountDiskMapping_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmountDiskMapping_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UnmountVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmountVmfsVolumeEx_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "vmfsUuid" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("vmfsUuid")]
        public string[] vmfsUuid;
    }

    [MessageContract(WrapperName="UnmountVmfsVolumeEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmountVmfsVolumeEx_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UpdateAuthorizationRole", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateAuthorizationRoleRequest {

        /// <summary>
        /// Wire order: _this, roleId, newName, privIds.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public int roleId;

        /// <summary>
        /// A string at Order 2.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string newName;

        /// <summary>
        /// Each id becomes its own "privIds" element, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("privIds")]
        public string[] privIds;
    }

    [MessageContract(WrapperName="UpdateAuthorizationRoleResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateAuthorizationRoleResponse {
    }

    [MessageContract(WrapperName="UpdateChildResourceConfiguration", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateChildResourceConfigurationRequest {

        /// <summary>
        /// Wire order: _this, then repeated "spec" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each ResourceConfigSpec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("spec")]
        public ResourceConfigSpec[] spec;
    }

    [MessageContract(WrapperName="UpdateChildResourceConfigurationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateChildResourceConfigurationResponse {
    }

    [MessageContract(WrapperName="UpdateCounterLevelMapping", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateCounterLevelMappingRequest {

        /// <summary>
        /// Wire order: _this, then repeated "counterLevelMap" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each mapping entry is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("counterLevelMap")]
        public PerformanceManagerCounterLevelMapping[] counterLevelMap;
    }

    [MessageContract(WrapperName="UpdateCounterLevelMappingResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateCounterLevelMappingResponse {
    }

    [MessageContract(WrapperName="UpdateDVSHealthCheckConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateDVSHealthCheckConfig_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "healthCheckConfig" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each DVSHealthCheckConfig is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("healthCheckConfig")]
        public DVSHealthCheckConfig[] healthCheckConfig;
    }

    [MessageContract(WrapperName="UpdateDVSHealthCheckConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateDVSHealthCheckConfig_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UpdateInternetScsiAdvancedOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateInternetScsiAdvancedOptionsRequest {

        /// <summary>
        /// Wire order: _this, iScsiHbaDevice, targetSet, options.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string iScsiHbaDevice;

        /// <summary>
        /// A single target set element, not a list.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public HostInternetScsiHbaTargetSet targetSet;

        /// <summary>
        /// Each HostInternetScsiHbaParamValue becomes its own "options" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [XmlElement("options")]
        public HostInternetScsiHbaParamValue[] options;
    }

    [MessageContract(WrapperName="UpdateInternetScsiAdvancedOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateInternetScsiAdvancedOptionsResponse {
    }

    [MessageContract(WrapperName="UpdateLicense", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLicenseRequest {

        /// <summary>
        /// Same body shape as AddLicense: _this, licenseKey, labels.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// A string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string licenseKey;

        /// <summary>
        /// Each KeyValue becomes its own "labels" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("labels")]
        public KeyValue[] labels;
    }

    [MessageContract(WrapperName="UpdateLicenseResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLicenseResponse {

        /// <summary>
        /// One LicenseManagerLicenseInfo, read from a single element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public LicenseManagerLicenseInfo returnval;
    }

    [MessageContract(WrapperName="UpdateLinkedChildren", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLinkedChildrenRequest {

        /// <summary>
        /// Wire order: _this, all "addChangeSet" elements, then all "removeSet" references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each VirtualAppLinkInfo is written separately, before any removeSet element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("addChangeSet")]
        public VirtualAppLinkInfo[] addChangeSet;

        /// <summary>
        /// Repeated "removeSet" references, written last.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        [XmlElement("removeSet")]
        public ManagedObjectReference[] removeSet;
    }

    [MessageContract(WrapperName="UpdateLinkedChildrenResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLinkedChildrenResponse {
    }

    [MessageContract(WrapperName="UpdateLockdownExceptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLockdownExceptionsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "users" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each user name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("users")]
        public string[] users;
    }

    [MessageContract(WrapperName="UpdateLockdownExceptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateLockdownExceptionsResponse {
    }

    [MessageContract(WrapperName="UpdateNetworkResourcePool", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateNetworkResourcePoolRequest {

        /// <summary>
        /// Wire order: _this, then repeated "configSpec" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each pool spec is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("configSpec")]
        public DVSNetworkResourcePoolConfigSpec[] configSpec;
    }

    [MessageContract(WrapperName="UpdateNetworkResourcePoolResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateNetworkResourcePoolResponse {
    }

    [MessageContract(WrapperName="UpdateOptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateOptionsRequest {

        /// <summary>
        /// Wire order: _this, then repeated "changedValue" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each OptionValue is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("changedValue")]
        public OptionValue[] changedValue;
    }

    [MessageContract(WrapperName="UpdateOptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateOptionsResponse {
    }

    [MessageContract(WrapperName="UpdatePassthruConfig", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdatePassthruConfigRequest {

        /// <summary>
        /// Wire order: _this, then repeated "config" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each HostPciPassthruConfig is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("config")]
        public HostPciPassthruConfig[] config;
    }

    [MessageContract(WrapperName="UpdatePassthruConfigResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdatePassthruConfigResponse {
    }

    [MessageContract(WrapperName="UpdateSystemUsers", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateSystemUsersRequest {

        /// <summary>
        /// Wire order: _this, then repeated "users" strings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each user name becomes its own element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("users")]
        public string[] users;
    }

    [MessageContract(WrapperName="UpdateSystemUsersResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateSystemUsersResponse {
    }

    [MessageContract(WrapperName="UpdateVVolVirtualMachineFiles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateVVolVirtualMachineFiles_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "failoverPair" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each pair is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("failoverPair")]
        public DatastoreVVolContainerFailoverPair[] failoverPair;
    }

    [MessageContract(WrapperName="UpdateVVolVirtualMachineFiles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateVVolVirtualMachineFiles_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UpdateVirtualMachineFiles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateVirtualMachineFiles_TaskRequest {

        /// <summary>
        /// Wire order: _this, then repeated "mountPathDatastoreMapping" elements.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each pair is written separately.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("mountPathDatastoreMapping")]
        public DatastoreMountPathDatastorePair[] mountPathDatastoreMapping;
    }

    [MessageContract(WrapperName="UpdateVirtualMachineFiles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateVirtualMachineFiles_TaskResponse {

        /// <summary>
        /// A single reference reply.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName="UpgradeVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpgradeVsanObjectsRequest {

        /// <summary>
        /// Wire order: _this, uuids, newVersion.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Each id becomes its own "uuids" element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [XmlElement("uuids")]
        public string[] uuids;

        /// <summary>
        /// An int that is always present. An unset field is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public int newVersion;
    }

    [MessageContract(WrapperName="UpgradeVsanObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpgradeVsanObjectsResponse {

        /// <summary>
        /// Repeated returnval operation results.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public HostVsanInternalSystemVsanObjectOperationResult[] returnval;
    }

    [MessageContract(WrapperName="fetchSoftwarePackages", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class fetchSoftwarePackagesRequest {

        /// <summary>
        /// The wrapper name starts with a lowercase letter. XML names are case-sensitive, so
        /// "FetchSoftwarePackages" would not match.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="fetchSoftwarePackagesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class fetchSoftwarePackagesResponse {

        /// <summary>
        /// Repeated returnval packages.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public SoftwarePackage[] returnval;
    }

    [MessageContract(WrapperName="queryDatacenterConfigOptionDescriptor", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class queryDatacenterConfigOptionDescriptorRequest {

        /// <summary>
        /// The lowercase leading letter of this wrapper name must be kept exactly.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="queryDatacenterConfigOptionDescriptorResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class queryDatacenterConfigOptionDescriptorResponse {

        /// <summary>
        /// Repeated returnval descriptors, the same element type as in
        /// QueryConfigOptionDescriptorResponse.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [XmlElement("returnval")]
        public VirtualMachineConfigOptionDescriptor[] returnval;
    }
}
