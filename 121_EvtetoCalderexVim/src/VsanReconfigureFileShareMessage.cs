namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanReconfigureFileShare", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanReconfigureFileShareRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string shareUuid;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.VsanFileShareConfig config;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [XmlElementAttribute("deleteLabelKeys")]
        public string[] deleteLabelKeys;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        public bool force;
        
        public VsanReconfigureFileShareRequest()
        {
        }
        
        public VsanReconfigureFileShareRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, Evteto.Calderex.Vim.VsanFileShareConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] deleteLabelKeys, bool force)
        {
            this._this = _this;
            this.shareUuid = shareUuid;
            this.config = config;
            this.cluster = cluster;
            this.deleteLabelKeys = deleteLabelKeys;
            this.force = force;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanReconfigureFileShareResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanReconfigureFileShareResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanReconfigureFileShareResponse()
        {
        }
        
        public VsanReconfigureFileShareResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
