namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    using System.Xml.Serialization;
    

    [MessageContract(WrapperName="QueryRemoteServerClusters", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryRemoteServerClustersRequest {

        /// <summary>
        /// Body members are written inside the QueryRemoteServerClusters wrapper in urn:vsan, in
        /// the sequence given by Order, so reordering or renaming them changes the message on the
        /// wire. _this is the managed object the call is made on.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public VsanRemoteClusterQuerySpec querySpec;
    }

    [MessageContract(WrapperName="QueryRemoteServerClustersResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryRemoteServerClustersResponse {

        /// <summary>
        /// XmlElement writes each item as a sibling returnval element with no enclosing array
        /// element, so a reply that carries none deserializes to null rather than to an empty
        /// array.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public string[] returnval;
    }

    [MessageContract(WrapperName="QueryVsanManagedStorageSpaceUsage", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanManagedStorageSpaceUsageRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public QueryVsanManagedStorageSpaceUsageSpec querySpec;
    }

    [MessageContract(WrapperName="QueryVsanManagedStorageSpaceUsageResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanManagedStorageSpaceUsageResponse {

        /// <summary>
        /// Same repeated returnval layout, so an empty result here is also null.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanSpaceUsageWithDatastoreType[] returnval;
    }

    [MessageContract(WrapperName="VsanClusterGetRuntimeStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanClusterGetRuntimeStatsRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        /// <summary>
        /// Each requested stat name goes out as its own stats element, and a null or empty array
        /// sends no stats element at all.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [XmlElement("stats")]
        public string[] stats;
    }

    [MessageContract(WrapperName="VsanClusterGetRuntimeStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanClusterGetRuntimeStatsResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanRuntimeStatsHostMap[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfGetAggregatedEntityTypes", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetAggregatedEntityTypesRequest {

        /// <summary>
        /// The target object is the only argument of this operation.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="VsanPerfGetAggregatedEntityTypesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetAggregatedEntityTypesResponse {

        /// <summary>
        /// Shares VsanPerfEntityType with the supported-entity-types reply, so a change to that
        /// type alters both replies.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanPerfEntityType[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfGetSupportedDiagnosticExceptions", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetSupportedDiagnosticExceptionsRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="VsanPerfGetSupportedDiagnosticExceptionsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetSupportedDiagnosticExceptionsResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanPerfDiagnosticException[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfGetSupportedEntityTypes", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetSupportedEntityTypesRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="VsanPerfGetSupportedEntityTypesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfGetSupportedEntityTypesResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanPerfEntityType[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfQueryClusterHealth", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryClusterHealthRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
    }

    [MessageContract(WrapperName="VsanPerfQueryClusterHealthResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryClusterHealthResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanClusterHealthGroup[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfQueryNodeInformationResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryNodeInformationResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanPerfNodeInformation[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfQueryTimeRanges", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryTimeRangesRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public VsanPerfTimeRangeQuerySpec querySpec;
    }

    [MessageContract(WrapperName="VsanPerfQueryTimeRangesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryTimeRangesResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanPerfTimeRange[] returnval;
    }

    [MessageContract(WrapperName="VsanPerfSaveTimeRanges", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfSaveTimeRangesRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        /// <summary>
        /// The whole list goes out as repeated timeRanges elements. The matching response has no
        /// body members, so a return without a fault is the only result of the call.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [XmlElement("timeRanges")]
        public VsanPerfTimeRange[] timeRanges;
    }

    [MessageContract(WrapperName="VsanPerfSaveTimeRangesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfSaveTimeRangesResponse {
    }

    [MessageContract(WrapperName="VsanQueryClusterDrsStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryClusterDrsStatsRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        /// <summary>
        /// Each VM reference becomes its own vms element, and a null array writes none.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [XmlElement("vms")]
        public ManagedObjectReference[] vms;
    }

    [MessageContract(WrapperName="VsanQueryClusterDrsStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryClusterDrsStatsResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanHostDrsStats[] returnval;
    }

    [MessageContract(WrapperName="VsanQueryDatastoreSource", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryDatastoreSourceRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// Host names go out as repeated vcHosts elements in array order.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        [XmlElement("vcHosts")]
        public string[] vcHosts;
    }

    [MessageContract(WrapperName="VsanQueryDatastoreSourceResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryDatastoreSourceResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanHciMeshDatastoreSource[] returnval;
    }

    [MessageContract(WrapperName="VsanQueryEntitySpaceUsage", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryEntitySpaceUsageRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public VsanSpaceQuerySpec querySpec;
    }

    [MessageContract(WrapperName="VsanQueryEntitySpaceUsageResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryEntitySpaceUsageResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanEntitySpaceUsage[] returnval;
    }

    [MessageContract(WrapperName="VsanQueryHciMeshDatastores", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryHciMeshDatastoresRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        /// <summary>
        /// querySpecs and extraVcInfos are both unwrapped repeated elements, and only their element
        /// names and Order keep them apart in the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        [XmlElement("querySpecs")]
        public VsanXvcQuerySpec[] querySpecs;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [XmlElement("extraVcInfos")]
        public VsanRemoteVcInfo[] extraVcInfos;
    }

    [MessageContract(WrapperName="VsanQueryHciMeshDatastoresResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryHciMeshDatastoresResponse {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [XmlElement("returnval")]
        public VsanXvcQueryResultSet[] returnval;
    }

    [MessageContract(WrapperName="VsanQuerySpaceUsage", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQuerySpaceUsageRequest {

        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [XmlElement("storagePolicies")]
        public VirtualMachineProfileSpec[] storagePolicies;

        /// <summary>
        /// A plain bool has no unset state, so a request built without setting it sends false.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        public bool whatifCapacityOnly;
    }

    [MessageContract(WrapperName="VsanQuerySpaceUsageResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQuerySpaceUsageResponse {

        /// <summary>
        /// Unlike the other replies this is a single VsanSpaceUsage with no XmlElement, so it maps
        /// to one returnval element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public VsanSpaceUsage returnval;
    }
}
