namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanUnmountDiskMappingEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanUnmountDiskMappingExRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("mappings")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int timeout;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public string evacReason;
        
        public VsanUnmountDiskMappingExRequest()
        {
        }
        
        public VsanUnmountDiskMappingExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, int timeout, string evacReason)
        {
            this._this = _this;
            this.mappings = mappings;
            this.maintenanceSpec = maintenanceSpec;
            this.timeout = timeout;
            this.evacReason = evacReason;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanUnmountDiskMappingExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanUnmountDiskMappingExResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanUnmountDiskMappingExResponse()
        {
        }
        
        public VsanUnmountDiskMappingExResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
