namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostQueryWipeDisk", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostQueryWipeDiskRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("disks")]
        public string[] disks;
        
        public VsanHostQueryWipeDiskRequest()
        {
        }
        
        public VsanHostQueryWipeDiskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            this._this = _this;
            this.disks = disks;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostQueryWipeDiskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostQueryWipeDiskResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHostWipeDiskStatus[] returnval;
        
        public VsanHostQueryWipeDiskResponse()
        {
        }
        
        public VsanHostQueryWipeDiskResponse(Evteto.Calderex.Vim.VsanHostWipeDiskStatus[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
