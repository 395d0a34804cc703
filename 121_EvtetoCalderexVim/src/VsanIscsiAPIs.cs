namespace Evteto.Calderex.Vim {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitRemoveIscsiInitiatorsFromTarget", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitRemoveIscsiInitiatorsFromTargetRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public string targetAlias;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("initiatorNames")]
        public string[] initiatorNames;
        
        public VsanVitRemoveIscsiInitiatorsFromTargetRequest() {
        }
        
        public VsanVitRemoveIscsiInitiatorsFromTargetRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            this._this = _this;
            this.cluster = cluster;
            this.targetAlias = targetAlias;
            this.initiatorNames = initiatorNames;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitRemoveIscsiInitiatorsFromTargetResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitRemoveIscsiInitiatorsFromTargetResponse {
        
        public VsanVitRemoveIscsiInitiatorsFromTargetResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitGetIscsiInitiatorGroups", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiInitiatorGroupsRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        public VsanVitGetIscsiInitiatorGroupsRequest() {
        }
        
        public VsanVitGetIscsiInitiatorGroupsRequest(ManagedObjectReference _this, ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitGetIscsiInitiatorGroupsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiInitiatorGroupsResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanIscsiInitiatorGroup[] returnval;
        
        public VsanVitGetIscsiInitiatorGroupsResponse() {
        }
        
        public VsanVitGetIscsiInitiatorGroupsResponse(VsanIscsiInitiatorGroup[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitAddIscsiInitiatorsToGroup", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitAddIscsiInitiatorsToGroupRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public string initiatorGroupName;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("initiatorNames")]
        public string[] initiatorNames;
        
        public VsanVitAddIscsiInitiatorsToGroupRequest() {
        }
        
        public VsanVitAddIscsiInitiatorsToGroupRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            this._this = _this;
            this.cluster = cluster;
            this.initiatorGroupName = initiatorGroupName;
            this.initiatorNames = initiatorNames;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitAddIscsiInitiatorsToGroupResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitAddIscsiInitiatorsToGroupResponse {
        
        public VsanVitAddIscsiInitiatorsToGroupResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitRemoveIscsiInitiatorsFromGroup", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitRemoveIscsiInitiatorsFromGroupRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public string initiatorGroupName;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("initiatorNames")]
        public string[] initiatorNames;
        
        public VsanVitRemoveIscsiInitiatorsFromGroupRequest() {
        }
        
        public VsanVitRemoveIscsiInitiatorsFromGroupRequest(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            this._this = _this;
            this.cluster = cluster;
            this.initiatorGroupName = initiatorGroupName;
            this.initiatorNames = initiatorNames;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVitRemoveIscsiInitiatorsFromGroupResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitRemoveIscsiInitiatorsFromGroupResponse {
        
        public VsanVitRemoveIscsiInitiatorsFromGroupResponse() {
        }
    }
}
