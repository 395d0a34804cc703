namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVibInstall_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVibInstall_TaskRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [XmlElementAttribute("vibSpecs")]
        public Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [XmlElementAttribute("scanResults")]
        public Evteto.Calderex.Vim.VsanVibScanResult[] scanResults;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [XmlElementAttribute("firmwareSpecs")]
        public Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec[] firmwareSpecs;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        public bool rolling;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=7)]
        public bool noSigCheck;
        
        public VsanVibInstall_TaskRequest()
        {
        }
        
        public VsanVibInstall_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs, Evteto.Calderex.Vim.VsanVibScanResult[] scanResults, Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec[] firmwareSpecs, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, bool rolling, bool noSigCheck)
        {
            this._this = _this;
            this.cluster = cluster;
            this.vibSpecs = vibSpecs;
            this.scanResults = scanResults;
            this.firmwareSpecs = firmwareSpecs;
            this.maintenanceSpec = maintenanceSpec;
            this.rolling = rolling;
            this.noSigCheck = noSigCheck;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVibInstall_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVibInstall_TaskResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanVibInstall_TaskResponse()
        {
        }
        
        public VsanVibInstall_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
