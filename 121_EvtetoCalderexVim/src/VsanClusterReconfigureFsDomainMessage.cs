namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanClusterReconfigureFsDomain", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanClusterReconfigureFsDomainRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string domainUuid;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [XmlElementAttribute("deleteDomainConfigFields")]
        public string[] deleteDomainConfigFields;
        
        public VsanClusterReconfigureFsDomainRequest()
        {
        }
        
        public VsanClusterReconfigureFsDomainRequest(
                    Evteto.Calderex.Vim.ManagedObjectReference _this, 
                    string domainUuid, 
                    Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, 
                    Evteto.Calderex.Vim.ManagedObjectReference cluster, 
                    string[] deleteDomainConfigFields)
        {
            this._this = _this;
            this.domainUuid = domainUuid;
            this.domainConfig = domainConfig;
            this.cluster = cluster;
            this.deleteDomainConfigFields = deleteDomainConfigFields;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanClusterReconfigureFsDomainResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanClusterReconfigureFsDomainResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanClusterReconfigureFsDomainResponse()
        {
        }
        
        public VsanClusterReconfigureFsDomainResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
