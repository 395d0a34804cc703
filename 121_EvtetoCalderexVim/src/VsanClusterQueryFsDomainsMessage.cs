namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanClusterQueryFsDomains", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanClusterQueryFsDomainsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.VsanFileServiceDomainQuerySpec querySpec;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public VsanClusterQueryFsDomainsRequest()
        {
        }
        
        public VsanClusterQueryFsDomainsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileServiceDomainQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster)
        {
            this._this = _this;
            this.querySpec = querySpec;
            this.cluster = cluster;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanClusterQueryFsDomainsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanClusterQueryFsDomainsResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanFileServiceDomain[] returnval;
        
        public VsanClusterQueryFsDomainsResponse()
        {
        }
        
        public VsanClusterQueryFsDomainsResponse(Evteto.Calderex.Vim.VsanFileServiceDomain[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
