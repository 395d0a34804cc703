namespace Evteto.Calderex.Vim{


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDeleteSnapshots", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsDeleteSnapshotsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("snapshotDeleteSpecs")]
        public CnsSnapshotDeleteSpec[] snapshotDeleteSpecs;
        
        public CnsDeleteSnapshotsRequest()
        {
        }
        
        public CnsDeleteSnapshotsRequest(ManagedObjectReference _this, CnsSnapshotDeleteSpec[] snapshotDeleteSpecs)
        {
            this._this = _this;
            this.snapshotDeleteSpecs = snapshotDeleteSpecs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsDeleteSnapshotsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsDeleteSnapshotsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference returnval;
        
        public CnsDeleteSnapshotsResponse()
        {
        }
        
        public CnsDeleteSnapshotsResponse(ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsRelocateVolume", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsRelocateVolumeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("relocateSpecs")]
        public CnsVolumeRelocateSpec[] relocateSpecs;
        
        public CnsRelocateVolumeRequest()
        {
        }
        
        public CnsRelocateVolumeRequest(ManagedObjectReference _this, CnsVolumeRelocateSpec[] relocateSpecs)
        {
            this._this = _this;
            this.relocateSpecs = relocateSpecs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsRelocateVolumeResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsRelocateVolumeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference returnval;
        
        public CnsRelocateVolumeResponse()
        {
        }
        
        public CnsRelocateVolumeResponse(ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsReconfigVolumePolicy", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsReconfigVolumePolicyRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("volumePolicyReconfigSpecs")]
        public CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs;
        
        public CnsReconfigVolumePolicyRequest()
        {
        }
        
        public CnsReconfigVolumePolicyRequest(ManagedObjectReference _this, CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs)
        {
            this._this = _this;
            this.volumePolicyReconfigSpecs = volumePolicyReconfigSpecs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CnsReconfigVolumePolicyResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CnsReconfigVolumePolicyResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference returnval;
        
        public CnsReconfigVolumePolicyResponse()
        {
        }
        
        public CnsReconfigVolumePolicyResponse(ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryVerifyNetworkSettings", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryVerifyNetworkSettingsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("peers")]
        public string[] peers;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ROBOStretchedClusterWitnesses")]
        public string[] ROBOStretchedClusterWitnesses;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("vMotionPeers")]
        public string[] vMotionPeers;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public VsanHealthQuerySpec spec;
        
        public VsanHostQueryVerifyNetworkSettingsRequest()
        {
        }
        
        public VsanHostQueryVerifyNetworkSettingsRequest(ManagedObjectReference _this, string[] peers, string[] ROBOStretchedClusterWitnesses, string[] vMotionPeers, VsanHealthQuerySpec spec)
        {
            this._this = _this;
            this.peers = peers;
            this.ROBOStretchedClusterWitnesses = ROBOStretchedClusterWitnesses;
            this.vMotionPeers = vMotionPeers;
            this.spec = spec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryVerifyNetworkSettingsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryVerifyNetworkSettingsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public VsanNetworkHealthResult returnval;
        
        public VsanHostQueryVerifyNetworkSettingsResponse()
        {
        }
        
        public VsanHostQueryVerifyNetworkSettingsResponse(VsanNetworkHealthResult returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryHostInfoByUuids", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryHostInfoByUuidsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public VsanHostQueryHostInfoByUuidsRequest()
        {
        }
        
        public VsanHostQueryHostInfoByUuidsRequest(ManagedObjectReference _this, string[] uuids)
        {
            this._this = _this;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryHostInfoByUuidsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryHostInfoByUuidsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanQueryResultHostInfo[] returnval;
        
        public VsanHostQueryHostInfoByUuidsResponse()
        {
        }
        
        public VsanHostQueryHostInfoByUuidsResponse(VsanQueryResultHostInfo[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryAdvCfg", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryAdvCfgRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("options")]
        public string[] options;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool includeAllAdvOptions;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public bool nonDefaultOnly;
        
        public VsanHostQueryAdvCfgRequest()
        {
        }
        
        public VsanHostQueryAdvCfgRequest(ManagedObjectReference _this, string[] options, bool includeAllAdvOptions, bool nonDefaultOnly)
        {
            this._this = _this;
            this.options = options;
            this.includeAllAdvOptions = includeAllAdvOptions;
            this.nonDefaultOnly = nonDefaultOnly;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryAdvCfgResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryAdvCfgResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public OptionValue[] returnval;
        
        public VsanHostQueryAdvCfgResponse()
        {
        }
        
        public VsanHostQueryAdvCfgResponse(OptionValue[] returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryObjectHealthSummary", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryObjectHealthSummaryRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("objUuids")]
        public string[] objUuids;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool includeObjUuids;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public bool localHostOnly;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool includeNonComplianceObjDetail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        public VsanHealthQuerySpec spec;
        
        public VsanHostQueryObjectHealthSummaryRequest()
        {
        }
        
        public VsanHostQueryObjectHealthSummaryRequest(ManagedObjectReference _this, string[] objUuids, bool includeObjUuids, bool localHostOnly, bool includeNonComplianceObjDetail, VsanHealthQuerySpec spec)
        {
            this._this = _this;
            this.objUuids = objUuids;
            this.includeObjUuids = includeObjUuids;
            this.localHostOnly = localHostOnly;
            this.includeNonComplianceObjDetail = includeNonComplianceObjDetail;
            this.spec = spec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQueryObjectHealthSummaryResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQueryObjectHealthSummaryResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public VsanObjectOverallHealth returnval;
        
        public VsanHostQueryObjectHealthSummaryResponse()
        {
        }
        
        public VsanHostQueryObjectHealthSummaryResponse(VsanObjectOverallHealth returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostPrepareVmdkLoadTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostPrepareVmdkLoadTestRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string runname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("specs")]
        public VsanVmdkLoadTestSpec[] specs;
        
        public VsanHostPrepareVmdkLoadTestRequest()
        {
        }
        
        public VsanHostPrepareVmdkLoadTestRequest(ManagedObjectReference _this, string runname, VsanVmdkLoadTestSpec[] specs)
        {
            this._this = _this;
            this.runname = runname;
            this.specs = specs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostPrepareVmdkLoadTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostPrepareVmdkLoadTestResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public string returnval;
        
        public VsanHostPrepareVmdkLoadTestResponse()
        {
        }
        
        public VsanHostPrepareVmdkLoadTestResponse(string returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostRunVmdkLoadTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostRunVmdkLoadTestRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string runname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int durationSec;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("specs")]
        public VsanVmdkLoadTestSpec[] specs;
        
        public VsanHostRunVmdkLoadTestRequest()
        {
        }
        
        public VsanHostRunVmdkLoadTestRequest(ManagedObjectReference _this, string runname, int durationSec, VsanVmdkLoadTestSpec[] specs)
        {
            this._this = _this;
            this.runname = runname;
            this.durationSec = durationSec;
            this.specs = specs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostRunVmdkLoadTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostRunVmdkLoadTestResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanVmdkLoadTestResult[] returnval;
        
        public VsanHostRunVmdkLoadTestResponse()
        {
        }
        
        public VsanHostRunVmdkLoadTestResponse(VsanVmdkLoadTestResult[] returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostCleanupVmdkLoadTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostCleanupVmdkLoadTestRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string runname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("specs")]
        public VsanVmdkLoadTestSpec[] specs;
        
        public VsanHostCleanupVmdkLoadTestRequest()
        {
        }
        
        public VsanHostCleanupVmdkLoadTestRequest(ManagedObjectReference _this, string runname, VsanVmdkLoadTestSpec[] specs)
        {
            this._this = _this;
            this.runname = runname;
            this.specs = specs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostCleanupVmdkLoadTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostCleanupVmdkLoadTestResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public string returnval;
        
        public VsanHostCleanupVmdkLoadTestResponse()
        {
        }
        
        public VsanHostCleanupVmdkLoadTestResponse(string returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostRepairImmediateObjects", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostRepairImmediateObjectsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string repairType;
        
        public VsanHostRepairImmediateObjectsRequest()
        {
        }
        
        public VsanHostRepairImmediateObjectsRequest(ManagedObjectReference _this, string[] uuids, string repairType)
        {
            this._this = _this;
            this.uuids = uuids;
            this.repairType = repairType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostRepairImmediateObjectsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostRepairImmediateObjectsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public VsanRepairObjectsResult returnval;
        
        public VsanHostRepairImmediateObjectsResponse()
        {
        }
        
        public VsanHostRepairImmediateObjectsResponse(VsanRepairObjectsResult returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQuerySmartStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQuerySmartStatsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disks")]
        public string[] disks;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool includeAllDisks;
        
        public VsanHostQuerySmartStatsRequest()
        {
        }
        
        public VsanHostQuerySmartStatsRequest(ManagedObjectReference _this, string[] disks, bool includeAllDisks)
        {
            this._this = _this;
            this.disks = disks;
            this.includeAllDisks = includeAllDisks;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostQuerySmartStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostQuerySmartStatsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public VsanSmartStatsHostSummary returnval;
        
        public VsanHostQuerySmartStatsResponse()
        {
        }
        
        public VsanHostQuerySmartStatsResponse(VsanSmartStatsHostSummary returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostGetRuntimeStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostGetRuntimeStatsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("stats")]
        public string[] stats;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string clusterUuid;
        
        public VsanHostGetRuntimeStatsRequest()
        {
        }
        
        public VsanHostGetRuntimeStatsRequest(ManagedObjectReference _this, string[] stats, string clusterUuid)
        {
            this._this = _this;
            this.stats = stats;
            this.clusterUuid = clusterUuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHostGetRuntimeStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHostGetRuntimeStatsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public VsanHostRuntimeStats returnval;
        
        public VsanHostGetRuntimeStatsResponse()
        {
        }
        
        public VsanHostGetRuntimeStatsResponse(VsanHostRuntimeStats returnval)
        {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQuerySyncingVsanObjects", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQuerySyncingVsanObjectsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int start;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int limit;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool includeSummary;
        
        public VsanQuerySyncingVsanObjectsRequest()
        {
        }
        
        public VsanQuerySyncingVsanObjectsRequest(ManagedObjectReference _this, string[] uuids, int start, int limit, bool includeSummary)
        {
            this._this = _this;
            this.uuids = uuids;
            this.start = start;
            this.limit = limit;
            this.includeSummary = includeSummary;
        }
    }
}
