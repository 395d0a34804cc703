namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQuerySyncingVsanObjectsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQuerySyncingVsanObjectsResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.VsanHostVsanObjectSyncQueryResult returnval;
        
        public VsanQuerySyncingVsanObjectsResponse()
        {
        }
        
        public VsanQuerySyncingVsanObjectsResponse(Evteto.Calderex.Vim.VsanHostVsanObjectSyncQueryResult returnval)
        {
            this.returnval = returnval;
        }
    }
}
