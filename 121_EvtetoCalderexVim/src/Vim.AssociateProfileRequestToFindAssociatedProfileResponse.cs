namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AssociateProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;
        
        public AssociateProfileRequest() {
        }
        
        public AssociateProfileRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AssociateProfileResponse {
        
        public AssociateProfileResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DissociateProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DissociateProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;
        
        public DissociateProfileRequest() {
        }
        
        public DissociateProfileRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DissociateProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DissociateProfileResponse {
        
        public DissociateProfileResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckProfileCompliance_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckProfileCompliance_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;
        
        public CheckProfileCompliance_TaskRequest() {
        }
        
        public CheckProfileCompliance_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckProfileCompliance_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckProfileCompliance_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CheckProfileCompliance_TaskResponse() {
        }
        
        public CheckProfileCompliance_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPolicyMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPolicyMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("policyName")]
        public string[] policyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference profile;
        
        public QueryPolicyMetadataRequest() {
        }
        
        public QueryPolicyMetadataRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] policyName, Evteto.Calderex.Vim.ManagedObjectReference profile) {
            this._this = _this;
            this.policyName = policyName;
            this.profile = profile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPolicyMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryPolicyMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ProfilePolicyMetadata[] returnval;
        
        public QueryPolicyMetadataResponse() {
        }
        
        public QueryPolicyMetadataResponse(Evteto.Calderex.Vim.ProfilePolicyMetadata[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAssociatedProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FindAssociatedProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference entity;
        
        public FindAssociatedProfileRequest() {
        }
        
        public FindAssociatedProfileRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAssociatedProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class FindAssociatedProfileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public FindAssociatedProfileResponse() {
        }
        
        public FindAssociatedProfileResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
}
