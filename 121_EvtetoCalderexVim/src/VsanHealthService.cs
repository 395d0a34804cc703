using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [MessageContractAttribute(WrapperName = "VsanQueryVerifyClusterNetworkSettings", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryVerifyClusterNetworkSettingsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanQueryVerifyClusterNetworkSettingsRequest()
        {
        }

        public VsanQueryVerifyClusterNetworkSettingsRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryVerifyClusterNetworkSettingsResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryVerifyClusterNetworkSettingsResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterNetworkHealthResult returnval;

        public VsanQueryVerifyClusterNetworkSettingsResponse()
        {
        }

        public VsanQueryVerifyClusterNetworkSettingsResponse(VsanClusterNetworkHealthResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCheckLimits", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCheckLimitsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanQueryClusterCheckLimitsRequest()
        {
        }

        public VsanQueryClusterCheckLimitsRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCheckLimitsResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCheckLimitsResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterLimitHealthResult returnval;

        public VsanQueryClusterCheckLimitsResponse()
        {
        }

        public VsanQueryClusterCheckLimitsResponse(VsanClusterLimitHealthResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterPhysicalDiskHealthSummary", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterPhysicalDiskHealthSummaryRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanQueryClusterPhysicalDiskHealthSummaryRequest()
        {
        }

        public VsanQueryClusterPhysicalDiskHealthSummaryRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterPhysicalDiskHealthSummaryResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterPhysicalDiskHealthSummaryResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        [XmlElement("returnval")]
        public VsanPhysicalDiskHealthSummary[] returnval;

        public VsanQueryClusterPhysicalDiskHealthSummaryResponse()
        {
        }

        public VsanQueryClusterPhysicalDiskHealthSummaryResponse(VsanPhysicalDiskHealthSummary[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterAdvCfgSync", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterAdvCfgSyncRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        [XmlElement("options")]
        public string[] options;

        public VsanQueryClusterAdvCfgSyncRequest()
        {
        }

        public VsanQueryClusterAdvCfgSyncRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] options)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
            this.options = options;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterAdvCfgSyncResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterAdvCfgSyncResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        [XmlElement("returnval")]
        public VsanClusterAdvCfgSyncResult[] returnval;

        public VsanQueryClusterAdvCfgSyncResponse()
        {
        }

        public VsanQueryClusterAdvCfgSyncResponse(VsanClusterAdvCfgSyncResult[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCreateVmHealthTest", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCreateVmHealthTestRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        public int timeout;

        public VsanQueryClusterCreateVmHealthTestRequest()
        {
        }

        public VsanQueryClusterCreateVmHealthTestRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword, int timeout)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
            this.timeout = timeout;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCreateVmHealthTestResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCreateVmHealthTestResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterCreateVmHealthTestResult returnval;

        public VsanQueryClusterCreateVmHealthTestResponse()
        {
        }

        public VsanQueryClusterCreateVmHealthTestResponse(VsanClusterCreateVmHealthTestResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterNetworkPerfTest", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterNetworkPerfTestRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        public bool multicast;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 4)]
        public int durationSec;

        public VsanQueryClusterNetworkPerfTestRequest()
        {
        }

        public VsanQueryClusterNetworkPerfTestRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword, bool multicast, int durationSec)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
            this.multicast = multicast;
            this.durationSec = durationSec;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterNetworkPerfTestResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterNetworkPerfTestResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterNetworkLoadTestResult returnval;

        public VsanQueryClusterNetworkPerfTestResponse()
        {
        }

        public VsanQueryClusterNetworkPerfTestResponse(VsanClusterNetworkLoadTestResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCaptureVsanPcap", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCaptureVsanPcapRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        public int duration;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 4)]
        [XmlElement("vmknic")]
        public VsanClusterHostVmknicMapping[] vmknic;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 5)]
        public bool includeRawPcap;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 6)]
        public bool includeIgmp;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 7)]
        [XmlElement("cmmdsMsgTypeFilter")]
        public string[] cmmdsMsgTypeFilter;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 8)]
        [XmlElement("cmmdsPorts")]
        public int[] cmmdsPorts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 9)]
        public string clusterUuid;

        public VsanQueryClusterCaptureVsanPcapRequest()
        {
        }

        public VsanQueryClusterCaptureVsanPcapRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword, int duration, VsanClusterHostVmknicMapping[] vmknic, bool includeRawPcap, bool includeIgmp, string[] cmmdsMsgTypeFilter, int[] cmmdsPorts, string clusterUuid)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
            this.duration = duration;
            this.vmknic = vmknic;
            this.includeRawPcap = includeRawPcap;
            this.includeIgmp = includeIgmp;
            this.cmmdsMsgTypeFilter = cmmdsMsgTypeFilter;
            this.cmmdsPorts = cmmdsPorts;
            this.clusterUuid = clusterUuid;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterCaptureVsanPcapResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterCaptureVsanPcapResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanVsanClusterPcapResult returnval;

        public VsanQueryClusterCaptureVsanPcapResponse()
        {
        }

        public VsanQueryClusterCaptureVsanPcapResponse(VsanVsanClusterPcapResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterHealthSystemVersions", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterHealthSystemVersionsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanQueryClusterHealthSystemVersionsRequest()
        {
        }

        public VsanQueryClusterHealthSystemVersionsRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryClusterHealthSystemVersionsResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryClusterHealthSystemVersionsResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterHealthSystemVersionResult returnval;

        public VsanQueryClusterHealthSystemVersionsResponse()
        {
        }

        public VsanQueryClusterHealthSystemVersionsResponse(VsanClusterHealthSystemVersionResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanCheckClusterClomdLiveness", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanCheckClusterClomdLivenessRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanCheckClusterClomdLivenessRequest()
        {
        }

        public VsanCheckClusterClomdLivenessRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanCheckClusterClomdLivenessResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanCheckClusterClomdLivenessResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterClomdLivenessResult returnval;

        public VsanCheckClusterClomdLivenessResponse()
        {
        }

        public VsanCheckClusterClomdLivenessResponse(VsanClusterClomdLivenessResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanRepairClusterImmediateObjects", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanRepairClusterImmediateObjectsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        [XmlElement("uuids")]
        public string[] uuids;

        public VsanRepairClusterImmediateObjectsRequest()
        {
        }

        public VsanRepairClusterImmediateObjectsRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] uuids)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
            this.uuids = uuids;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanRepairClusterImmediateObjectsResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanRepairClusterImmediateObjectsResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterHealthSystemObjectsRepairResult returnval;

        public VsanRepairClusterImmediateObjectsResponse()
        {
        }

        public VsanRepairClusterImmediateObjectsResponse(VsanClusterHealthSystemObjectsRepairResult returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanClusterGetHclInfo", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanClusterGetHclInfoRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        [XmlElement("hosts")]
        public string[] hosts;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string esxRootPassword;

        public VsanClusterGetHclInfoRequest()
        {
        }

        public VsanClusterGetHclInfoRequest(ManagedObjectReference _this, string[] hosts, string esxRootPassword)
        {
            this._this = _this;
            this.hosts = hosts;
            this.esxRootPassword = esxRootPassword;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanClusterGetHclInfoResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanClusterGetHclInfoResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public VsanClusterHclInfo returnval;

        public VsanClusterGetHclInfoResponse()
        {
        }

        public VsanClusterGetHclInfoResponse(VsanClusterHclInfo returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryNetworkDiagnostics", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryNetworkDiagnosticsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public ManagedObjectReference host;

        public VsanQueryNetworkDiagnosticsRequest()
        {
        }

        public VsanQueryNetworkDiagnosticsRequest(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference host)
        {
            this._this = _this;
            this.cluster = cluster;
            this.host = host;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanQueryNetworkDiagnosticsResponse", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanQueryNetworkDiagnosticsResponse
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        [XmlElement("returnval")]
        public VsanNetworkDiagnostics[] returnval;

        public VsanQueryNetworkDiagnosticsResponse()
        {
        }

        public VsanQueryNetworkDiagnosticsResponse(VsanNetworkDiagnostics[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [MessageContractAttribute(WrapperName = "VsanGetThresholds", WrapperNamespace = "urn:vsan", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class VsanGetThresholdsRequest
    {

        [MessageBodyMember(Namespace = "urn:vsan", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 1)]
        public ManagedObjectReference cluster;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 2)]
        public string entityType;

        [MessageBodyMember(Namespace = "urn:vsan", Order = 3)]
        public string metric;

        public VsanGetThresholdsRequest()
        {
        }

        public VsanGetThresholdsRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string entityType, string metric)
        {
            this._this = _this;
            this.cluster = cluster;
            this.entityType = entityType;
            this.metric = metric;
        }
    }
}
