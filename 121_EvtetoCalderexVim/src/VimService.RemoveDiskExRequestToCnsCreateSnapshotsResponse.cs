using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml;

namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class RemoveDiskExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("disks")]
        public Evteto.Calderex.Vim.HostScsiDisk[] disks;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        public RemoveDiskExRequest() {
        }
        
        public RemoveDiskExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.HostScsiDisk[] disks, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec) {
            this._this = _this;
            this.cluster = cluster;
            this.disks = disks;
            this.maintenanceSpec = maintenanceSpec;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class RemoveDiskExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public RemoveDiskExResponse() {
        }
        
        public RemoveDiskExResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanAddStoragePoolDisk", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanAddStoragePoolDiskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("specs")]
        public Evteto.Calderex.Vim.VsanAddStoragePoolDiskSpec[] specs;
        
        public VsanAddStoragePoolDiskRequest() {
        }
        
        public VsanAddStoragePoolDiskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanAddStoragePoolDiskSpec[] specs) {
            this._this = _this;
            this.specs = specs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanAddStoragePoolDiskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanAddStoragePoolDiskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanAddStoragePoolDiskResponse() {
        }
        
        public VsanAddStoragePoolDiskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANVcGetWitnessHosts", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANVcGetWitnessHostsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public VSANVcGetWitnessHostsRequest() {
        }
        
        public VSANVcGetWitnessHostsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANVcGetWitnessHostsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANVcGetWitnessHostsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VimClusterVSANWitnessHostInfo[] returnval;
        
        public VSANVcGetWitnessHostsResponse() {
        }
        
        public VSANVcGetWitnessHostsResponse(Evteto.Calderex.Vim.VimClusterVSANWitnessHostInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANVcRetrieveStretchedClusterVcCapability", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANVcRetrieveStretchedClusterVcCapabilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool verifyAllConnected;
        
        public VSANVcRetrieveStretchedClusterVcCapabilityRequest() {
        }
        
        public VSANVcRetrieveStretchedClusterVcCapabilityRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool verifyAllConnected) {
            this._this = _this;
            this.cluster = cluster;
            this.verifyAllConnected = verifyAllConnected;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANVcRetrieveStretchedClusterVcCapabilityResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANVcRetrieveStretchedClusterVcCapabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VimClusterVSANStretchedClusterCapability[] returnval;
        
        public VSANVcRetrieveStretchedClusterVcCapabilityResponse() {
        }
        
        public VSANVcRetrieveStretchedClusterVcCapabilityResponse(Evteto.Calderex.Vim.VimClusterVSANStretchedClusterCapability[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANIsWitnessVirtualAppliance", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANIsWitnessVirtualApplianceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        public VSANIsWitnessVirtualApplianceRequest() {
        }
        
        public VSANIsWitnessVirtualApplianceRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.hosts = hosts;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VSANIsWitnessVirtualApplianceResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VSANIsWitnessVirtualApplianceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHostVirtualApplianceInfo[] returnval;
        
        public VSANIsWitnessVirtualApplianceResponse() {
        }
        
        public VSANIsWitnessVirtualApplianceResponse(Evteto.Calderex.Vim.VsanHostVirtualApplianceInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySharedWitnessCompatibility", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class QuerySharedWitnessCompatibilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference sharedWitnessHost;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("roboClusters")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] roboClusters;
        
        public QuerySharedWitnessCompatibilityRequest() {
        }
        
        public QuerySharedWitnessCompatibilityRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference sharedWitnessHost, Evteto.Calderex.Vim.ManagedObjectReference[] roboClusters) {
            this._this = _this;
            this.sharedWitnessHost = sharedWitnessHost;
            this.roboClusters = roboClusters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySharedWitnessCompatibilityResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class QuerySharedWitnessCompatibilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.VSANSharedWitnessCompatibilityResult returnval;
        
        public QuerySharedWitnessCompatibilityResponse() {
        }
        
        public QuerySharedWitnessCompatibilityResponse(Evteto.Calderex.Vim.VSANSharedWitnessCompatibilityResult returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySharedWitnessClusterInfo", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class QuerySharedWitnessClusterInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference witnessHost;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool skipComponentsCount;
        
        public QuerySharedWitnessClusterInfoRequest() {
        }
        
        public QuerySharedWitnessClusterInfoRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference witnessHost, bool skipComponentsCount) {
            this._this = _this;
            this.witnessHost = witnessHost;
            this.skipComponentsCount = skipComponentsCount;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySharedWitnessClusterInfoResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class QuerySharedWitnessClusterInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ClusterRuntimeInfo[] returnval;
        
        public QuerySharedWitnessClusterInfoResponse() {
        }
        
        public QuerySharedWitnessClusterInfoResponse(Evteto.Calderex.Vim.ClusterRuntimeInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsCreateVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsCreateVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("createSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeCreateSpec[] createSpecs;
        
        public CnsCreateVolumeRequest() {
        }
        
        public CnsCreateVolumeRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeCreateSpec[] createSpecs) {
            this._this = _this;
            this.createSpecs = createSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsCreateVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsCreateVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsCreateVolumeResponse() {
        }
        
        public CnsCreateVolumeResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsUpdateVolumeMetadata", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsUpdateVolumeMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("updateSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeMetadataUpdateSpec[] updateSpecs;
        
        public CnsUpdateVolumeMetadataRequest() {
        }
        
        public CnsUpdateVolumeMetadataRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeMetadataUpdateSpec[] updateSpecs) {
            this._this = _this;
            this.updateSpecs = updateSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsUpdateVolumeMetadataResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsUpdateVolumeMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsUpdateVolumeMetadataResponse() {
        }
        
        public CnsUpdateVolumeMetadataResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDeleteVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsDeleteVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("volumeIds")]
        public Evteto.Calderex.Vim.CnsVolumeId[] volumeIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool deleteDisk;
        
        public CnsDeleteVolumeRequest() {
        }
        
        public CnsDeleteVolumeRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeId[] volumeIds, bool deleteDisk) {
            this._this = _this;
            this.volumeIds = volumeIds;
            this.deleteDisk = deleteDisk;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDeleteVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsDeleteVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsDeleteVolumeResponse() {
        }
        
        public CnsDeleteVolumeResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsAttachVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsAttachVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("attachSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] attachSpecs;
        
        public CnsAttachVolumeRequest() {
        }
        
        public CnsAttachVolumeRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] attachSpecs) {
            this._this = _this;
            this.attachSpecs = attachSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsAttachVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsAttachVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsAttachVolumeResponse() {
        }
        
        public CnsAttachVolumeResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDetachVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsDetachVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("detachSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] detachSpecs;
        
        public CnsDetachVolumeRequest() {
        }
        
        public CnsDetachVolumeRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] detachSpecs) {
            this._this = _this;
            this.detachSpecs = detachSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDetachVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsDetachVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsDetachVolumeResponse() {
        }
        
        public CnsDetachVolumeResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsConfigureVolumeACLs", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsConfigureVolumeACLsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ACLConfigSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeACLConfigureSpec[] ACLConfigSpecs;
        
        public CnsConfigureVolumeACLsRequest() {
        }
        
        public CnsConfigureVolumeACLsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeACLConfigureSpec[] ACLConfigSpecs) {
            this._this = _this;
            this.ACLConfigSpecs = ACLConfigSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsConfigureVolumeACLsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsConfigureVolumeACLsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsConfigureVolumeACLsResponse() {
        }
        
        public CnsConfigureVolumeACLsResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsExtendVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsExtendVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("extendSpecs")]
        public Evteto.Calderex.Vim.CnsVolumeExtendSpec[] extendSpecs;
        
        public CnsExtendVolumeRequest() {
        }
        
        public CnsExtendVolumeRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeExtendSpec[] extendSpecs) {
            this._this = _this;
            this.extendSpecs = extendSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsExtendVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsExtendVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsExtendVolumeResponse() {
        }
        
        public CnsExtendVolumeResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsCreateSnapshots", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsCreateSnapshotsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("snapshotSpecs")]
        public Evteto.Calderex.Vim.CnsSnapshotCreateSpec[] snapshotSpecs;
        
        public CnsCreateSnapshotsRequest() {
        }
        
        public CnsCreateSnapshotsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsSnapshotCreateSpec[] snapshotSpecs) {
            this._this = _this;
            this.snapshotSpecs = snapshotSpecs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsCreateSnapshotsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class CnsCreateSnapshotsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CnsCreateSnapshotsResponse() {
        }
        
        public CnsCreateSnapshotsResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}
