namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteHostProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ExecuteHostProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference host;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("deferredParam")]
        public Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] deferredParam;
        
        public ExecuteHostProfileRequest() {
        }
        
        public ExecuteHostProfileRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] deferredParam) {
            this._this = _this;
            this.host = host;
            this.deferredParam = deferredParam;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteHostProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ExecuteHostProfileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ProfileExecuteResult returnval;
        
        public ExecuteHostProfileResponse() {
        }
        
        public ExecuteHostProfileResponse(Evteto.Calderex.Vim.ProfileExecuteResult returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSpecGetUpdatedHosts", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostSpecGetUpdatedHostsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public string startChangeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string endChangeID;
        
        public HostSpecGetUpdatedHostsRequest() {
        }
        
        public HostSpecGetUpdatedHostsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string startChangeID, string endChangeID) {
            this._this = _this;
            this.startChangeID = startChangeID;
            this.endChangeID = endChangeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSpecGetUpdatedHostsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostSpecGetUpdatedHostsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public HostSpecGetUpdatedHostsResponse() {
        }
        
        public HostSpecGetUpdatedHostsResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyHostConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ApplyHostConfig_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference host;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.HostConfigSpec configSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("userInput")]
        public Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] userInput;
        
        public ApplyHostConfig_TaskRequest() {
        }
        
        public ApplyHostConfig_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] userInput) {
            this._this = _this;
            this.host = host;
            this.configSpec = configSpec;
            this.userInput = userInput;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyHostConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ApplyHostConfig_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public ApplyHostConfig_TaskResponse() {
        }
        
        public ApplyHostConfig_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostProfileMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHostProfileMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("profileName")]
        public string[] profileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference profile;
        
        public QueryHostProfileMetadataRequest() {
        }
        
        public QueryHostProfileMetadataRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] profileName, Evteto.Calderex.Vim.ManagedObjectReference profile) {
            this._this = _this;
            this.profileName = profileName;
            this.profile = profile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostProfileMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryHostProfileMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ProfileMetadata[] returnval;
        
        public QueryHostProfileMetadataResponse() {
        }
        
        public QueryHostProfileMetadataResponse(Evteto.Calderex.Vim.ProfileMetadata[] returnval) {
            this.returnval = returnval;
        }
    }
}
