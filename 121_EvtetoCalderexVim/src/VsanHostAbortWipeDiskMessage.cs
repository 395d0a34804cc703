namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostAbortWipeDisk", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostAbortWipeDiskRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("disks")]
        public string[] disks;
        
        public VsanHostAbortWipeDiskRequest()
        {
        }
        
        public VsanHostAbortWipeDiskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            this._this = _this;
            this.disks = disks;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostAbortWipeDiskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostAbortWipeDiskResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHostAbortWipeDiskStatus[] returnval;
        
        public VsanHostAbortWipeDiskResponse()
        {
        }
        
        public VsanHostAbortWipeDiskResponse(Evteto.Calderex.Vim.VsanHostAbortWipeDiskStatus[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
