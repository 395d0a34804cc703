namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryHostDrsStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryHostDrsStatsRequest
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("hostUuids")]
        public string[] hostUuids;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [XmlElementAttribute("vms")]
        public string[] vms;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int hostIndex;
        
        public VsanQueryHostDrsStatsRequest()
        {
        }
        
        public VsanQueryHostDrsStatsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hostUuids, string[] vms, int hostIndex)
        {
            this._this = _this;
            this.hostUuids = hostUuids;
            this.vms = vms;
            this.hostIndex = hostIndex;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryHostDrsStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryHostDrsStatsResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.VsanHostDrsStats returnval;
        
        public VsanQueryHostDrsStatsResponse()
        {
        }
        
        public VsanQueryHostDrsStatsResponse(Evteto.Calderex.Vim.VsanHostDrsStats returnval)
        {
            this.returnval = returnval;
        }
    }
}
