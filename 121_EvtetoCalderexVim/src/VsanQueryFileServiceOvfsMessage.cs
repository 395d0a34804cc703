namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryFileServiceOvfs", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryFileServiceOvfsRequest
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        public VsanQueryFileServiceOvfsRequest()
        {
        }
        
        public VsanQueryFileServiceOvfsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            this._this = _this;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanQueryFileServiceOvfsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanQueryFileServiceOvfsResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanFileServiceOvfSpec[] returnval;
        
        public VsanQueryFileServiceOvfsResponse()
        {
        }
        
        public VsanQueryFileServiceOvfsResponse(Evteto.Calderex.Vim.VsanFileServiceOvfSpec[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
