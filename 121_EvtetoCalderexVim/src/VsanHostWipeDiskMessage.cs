namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostWipeDisk", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostWipeDiskRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("disks")]
        public string[] disks;
        
        public VsanHostWipeDiskRequest()
        {
        }
        
        public VsanHostWipeDiskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            this._this = _this;
            this.disks = disks;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanHostWipeDiskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanHostWipeDiskResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanHostWipeDiskResponse()
        {
        }
        
        public VsanHostWipeDiskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
