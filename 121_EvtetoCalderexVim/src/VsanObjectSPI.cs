namespace Evteto.Calderex.Vim {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VosQueryVsanObjectInformation", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VosQueryVsanObjectInformationRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("vsanObjectQuerySpecs")]
        public VsanObjectQuerySpec[] vsanObjectQuerySpecs;
        
        public VosQueryVsanObjectInformationRequest() {
        }
        
        public VosQueryVsanObjectInformationRequest(ManagedObjectReference _this, ManagedObjectReference cluster, VsanObjectQuerySpec[] vsanObjectQuerySpecs) {
            this._this = _this;
            this.cluster = cluster;
            this.vsanObjectQuerySpecs = vsanObjectQuerySpecs;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VosQueryVsanObjectInformationResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VosQueryVsanObjectInformationResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanObjectInformation[] returnval;
        
        public VosQueryVsanObjectInformationResponse() {
        }
        
        public VosQueryVsanObjectInformationResponse(VsanObjectInformation[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryObjectIdentities", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryObjectIdentitiesRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("objUuids")]
        public string[] objUuids;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("objTypes")]
        public string[] objTypes;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=4)]
        public bool includeHealth;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=5)]
        public bool includeObjIdentity;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=6)]
        public bool includeSpaceSummary;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=7)]
        public VsanObjIdentityQuerySpec extraQuerySpec;
        
        public VsanQueryObjectIdentitiesRequest() {
        }
        
        public VsanQueryObjectIdentitiesRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string[] objUuids, string[] objTypes, bool includeHealth, bool includeObjIdentity, bool includeSpaceSummary, VsanObjIdentityQuerySpec extraQuerySpec) {
            this._this = _this;
            this.cluster = cluster;
            this.objUuids = objUuids;
            this.objTypes = objTypes;
            this.includeHealth = includeHealth;
            this.includeObjIdentity = includeObjIdentity;
            this.includeSpaceSummary = includeSpaceSummary;
            this.extraQuerySpec = extraQuerySpec;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryObjectIdentitiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryObjectIdentitiesResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public VsanObjectIdentityAndHealth returnval;
        
        public VsanQueryObjectIdentitiesResponse() {
        }
        
        public VsanQueryObjectIdentitiesResponse(VsanObjectIdentityAndHealth returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanDeleteObjects_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanDeleteObjects_TaskRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("objUuids")]
        public string[] objUuids;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        public bool force;
        
        public VsanDeleteObjects_TaskRequest() {
        }
        
        public VsanDeleteObjects_TaskRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string[] objUuids, bool force) {
            this._this = _this;
            this.cluster = cluster;
            this.objUuids = objUuids;
            this.force = force;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanDeleteObjects_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanDeleteObjects_TaskResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference returnval;
        
        public VsanDeleteObjects_TaskResponse() {
        }
        
        public VsanDeleteObjects_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryInaccessibleVmSwapObjects", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryInaccessibleVmSwapObjectsRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        public VsanQueryInaccessibleVmSwapObjectsRequest() {
        }
        
        public VsanQueryInaccessibleVmSwapObjectsRequest(ManagedObjectReference _this, ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryInaccessibleVmSwapObjectsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryInaccessibleVmSwapObjectsResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] returnval;
        
        public VsanQueryInaccessibleVmSwapObjectsResponse() {
        }
        
        public VsanQueryInaccessibleVmSwapObjectsResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }
}
