namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckAnswerFileStatus_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckAnswerFileStatus_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] host;
        
        public CheckAnswerFileStatus_TaskRequest() {
        }
        
        public CheckAnswerFileStatus_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckAnswerFileStatus_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckAnswerFileStatus_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CheckAnswerFileStatus_TaskResponse() {
        }
        
        public CheckAnswerFileStatus_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAnswerFileStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAnswerFileStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] host;
        
        public QueryAnswerFileStatusRequest() {
        }
        
        public QueryAnswerFileStatusRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAnswerFileStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryAnswerFileStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.AnswerFileStatusResult[] returnval;
        
        public QueryAnswerFileStatusResponse() {
        }
        
        public QueryAnswerFileStatusResponse(Evteto.Calderex.Vim.AnswerFileStatusResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizations", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveHostCustomizationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        public RetrieveHostCustomizationsRequest() {
        }
        
        public RetrieveHostCustomizationsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.hosts = hosts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizationsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveHostCustomizationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.StructuredCustomizations[] returnval;
        
        public RetrieveHostCustomizationsResponse() {
        }
        
        public RetrieveHostCustomizationsResponse(Evteto.Calderex.Vim.StructuredCustomizations[] returnval) {
            this.returnval = returnval;
        }
    }
}
