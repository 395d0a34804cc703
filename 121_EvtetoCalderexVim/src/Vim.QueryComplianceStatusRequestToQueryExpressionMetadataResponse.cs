namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryComplianceStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryComplianceStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;
        
        public QueryComplianceStatusRequest() {
        }
        
        public QueryComplianceStatusRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.profile = profile;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryComplianceStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryComplianceStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ComplianceResult[] returnval;
        
        public QueryComplianceStatusResponse() {
        }
        
        public QueryComplianceStatusResponse(Evteto.Calderex.Vim.ComplianceResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearComplianceStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ClearComplianceStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;
        
        public ClearComplianceStatusRequest() {
        }
        
        public ClearComplianceStatusRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.profile = profile;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearComplianceStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ClearComplianceStatusResponse {
        
        public ClearComplianceStatusResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExpressionMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryExpressionMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("expressionName")]
        public string[] expressionName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference profile;
        
        public QueryExpressionMetadataRequest() {
        }
        
        public QueryExpressionMetadataRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] expressionName, Evteto.Calderex.Vim.ManagedObjectReference profile) {
            this._this = _this;
            this.expressionName = expressionName;
            this.profile = profile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExpressionMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryExpressionMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ProfileExpressionMetadata[] returnval;
        
        public QueryExpressionMetadataResponse() {
        }
        
        public QueryExpressionMetadataResponse(Evteto.Calderex.Vim.ProfileExpressionMetadata[] returnval) {
            this.returnval = returnval;
        }
    }
}
