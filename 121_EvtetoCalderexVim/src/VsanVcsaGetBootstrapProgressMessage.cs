namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVcsaGetBootstrapProgress", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVcsaGetBootstrapProgressRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [XmlElementAttribute("taskId")]
        public string[] taskId;
        
        public VsanVcsaGetBootstrapProgressRequest()
        {
        }
        
        public VsanVcsaGetBootstrapProgressRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] taskId)
        {
            this._this = _this;
            this.taskId = taskId;
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanVcsaGetBootstrapProgressResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public class VsanVcsaGetBootstrapProgressResponse
    {
        [MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanVcsaDeploymentProgress[] returnval;
        
        public VsanVcsaGetBootstrapProgressResponse()
        {
        }
        
        public VsanVcsaGetBootstrapProgressResponse(Evteto.Calderex.Vim.VsanVcsaDeploymentProgress[] returnval)
        {
            this.returnval = returnval;
        }
    }
}
