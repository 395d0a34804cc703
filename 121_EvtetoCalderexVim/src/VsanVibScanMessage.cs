namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVibScan", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVibScanRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [XmlElementAttribute("vibSpecs")]
        public Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs;
        
        public VsanVibScanRequest()
        {
        }
        
        public VsanVibScanRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs)
        {
            this._this = _this;
            this.cluster = cluster;
            this.vibSpecs = vibSpecs;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVibScanResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVibScanResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanVibScanResult[] returnval;
        
        public VsanVibScanResponse()
        {
        }
        
        public VsanVibScanResponse(Evteto.Calderex.Vim.VsanVibScanResult[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
