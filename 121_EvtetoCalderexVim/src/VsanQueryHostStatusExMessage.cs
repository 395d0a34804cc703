namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryHostStatusEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryHostStatusExRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("clusterUuids")]
        public string[] clusterUuids;
        
        public VsanQueryHostStatusExRequest()
        {
        }
        
        public VsanQueryHostStatusExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] clusterUuids)
        {
            this._this = _this;
            this.clusterUuids = clusterUuids;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryHostStatusExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryHostStatusExResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHostClusterStatus[] returnval;
        
        public VsanQueryHostStatusExResponse()
        {
        }
        
        public VsanQueryHostStatusExResponse(Evteto.Calderex.Vim.VsanHostClusterStatus[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
