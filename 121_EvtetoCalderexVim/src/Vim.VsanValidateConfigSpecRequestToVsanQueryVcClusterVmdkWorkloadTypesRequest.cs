#pragma warning disable 1591
namespace Evteto.Calderex.Vim {

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanValidateConfigSpec", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanValidateConfigSpecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.VimVsanReconfigSpec vsanReconfigSpec;
        
        public VsanValidateConfigSpecRequest() {
        }
        
        public VsanValidateConfigSpecRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VimVsanReconfigSpec vsanReconfigSpec) {
            this._this = _this;
            this.cluster = cluster;
            this.vsanReconfigSpec = vsanReconfigSpec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanValidateConfigSpecResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanValidateConfigSpecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ClusterComputeResourceValidationResultBase[] returnval;
        
        public VsanValidateConfigSpecResponse() {
        }
        
        public VsanValidateConfigSpecResponse(Evteto.Calderex.Vim.ClusterComputeResourceValidationResultBase[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterHealthSummary", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterHealthSummaryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int vmCreateTimeout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("objUuids")]
        public string[] objUuids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool includeObjUuids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("fields")]
        public string[] fields;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        public bool fetchFromCache;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=7)]
        public string perspective;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=9)]
        public Evteto.Calderex.Vim.VsanClusterHealthQuerySpec spec;
        
        public VsanQueryVcClusterHealthSummaryRequest() {
        }
        
        public VsanQueryVcClusterHealthSummaryRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, int vmCreateTimeout, string[] objUuids, bool includeObjUuids, string[] fields, bool fetchFromCache, string perspective, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.VsanClusterHealthQuerySpec spec) {
            this._this = _this;
            this.cluster = cluster;
            this.vmCreateTimeout = vmCreateTimeout;
            this.objUuids = objUuids;
            this.includeObjUuids = includeObjUuids;
            this.fields = fields;
            this.fetchFromCache = fetchFromCache;
            this.perspective = perspective;
            this.hosts = hosts;
            this.spec = spec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterHealthSummaryResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterHealthSummaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.VsanClusterHealthSummary returnval;
        
        public VsanQueryVcClusterHealthSummaryResponse() {
        }
        
        public VsanQueryVcClusterHealthSummaryResponse(Evteto.Calderex.Vim.VsanClusterHealthSummary returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterHealthSummaryTask", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterHealthSummaryTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public bool includeDataProtectionHealth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool includeOnlineHealth;
        
        public VsanQueryVcClusterHealthSummaryTaskRequest() {
        }
        
        public VsanQueryVcClusterHealthSummaryTaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, bool includeDataProtectionHealth, bool includeOnlineHealth) {
            this._this = _this;
            this.cluster = cluster;
            this.hosts = hosts;
            this.includeDataProtectionHealth = includeDataProtectionHealth;
            this.includeOnlineHealth = includeOnlineHealth;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterHealthSummaryTaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterHealthSummaryTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanQueryVcClusterHealthSummaryTaskResponse() {
        }
        
        public VsanQueryVcClusterHealthSummaryTaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterObjExtAttrs", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterObjExtAttrsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public VsanQueryVcClusterObjExtAttrsRequest() {
        }
        
        public VsanQueryVcClusterObjExtAttrsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] uuids) {
            this._this = _this;
            this.cluster = cluster;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterObjExtAttrsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterObjExtAttrsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterObjectExtAttrs[] returnval;
        
        public VsanQueryVcClusterObjExtAttrsResponse() {
        }
        
        public VsanQueryVcClusterObjExtAttrsResponse(Evteto.Calderex.Vim.VsanClusterObjectExtAttrs[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryAllSupportedHealthChecks", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryAllSupportedHealthChecksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        public VsanQueryAllSupportedHealthChecksRequest() {
        }
        
        public VsanQueryAllSupportedHealthChecksRequest(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryAllSupportedHealthChecksResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryAllSupportedHealthChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterHealthCheckInfo[] returnval;
        
        public VsanQueryAllSupportedHealthChecksResponse() {
        }
        
        public VsanQueryAllSupportedHealthChecksResponse(Evteto.Calderex.Vim.VsanClusterHealthCheckInfo[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVcClusterRunVmdkLoadTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVcClusterRunVmdkLoadTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string runname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int durationSec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("specs")]
        public Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        public string action;
        
        public VsanVcClusterRunVmdkLoadTestRequest() {
        }
        
        public VsanVcClusterRunVmdkLoadTestRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string runname, int durationSec, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs, string action) {
            this._this = _this;
            this.cluster = cluster;
            this.runname = runname;
            this.durationSec = durationSec;
            this.specs = specs;
            this.action = action;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVcClusterRunVmdkLoadTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVcClusterRunVmdkLoadTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanVcClusterRunVmdkLoadTestResponse() {
        }
        
        public VsanVcClusterRunVmdkLoadTestResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthGetVsanClusterSilentChecks", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthGetVsanClusterSilentChecksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public VsanHealthGetVsanClusterSilentChecksRequest() {
        }
        
        public VsanHealthGetVsanClusterSilentChecksRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthGetVsanClusterSilentChecksResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthGetVsanClusterSilentChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] returnval;
        
        public VsanHealthGetVsanClusterSilentChecksResponse() {
        }
        
        public VsanHealthGetVsanClusterSilentChecksResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthSetVsanClusterSilentChecks", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthSetVsanClusterSilentChecksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("addSilentChecks")]
        public string[] addSilentChecks;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("removeSilentChecks")]
        public string[] removeSilentChecks;
        
        public VsanHealthSetVsanClusterSilentChecksRequest() {
        }
        
        public VsanHealthSetVsanClusterSilentChecksRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] addSilentChecks, string[] removeSilentChecks) {
            this._this = _this;
            this.cluster = cluster;
            this.addSilentChecks = addSilentChecks;
            this.removeSilentChecks = removeSilentChecks;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthSetVsanClusterSilentChecksResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthSetVsanClusterSilentChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public bool returnval;
        
        public VsanHealthSetVsanClusterSilentChecksResponse() {
        }
        
        public VsanHealthSetVsanClusterSilentChecksResponse(bool returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthRepairClusterObjectsImmediate", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthRepairClusterObjectsImmediateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public VsanHealthRepairClusterObjectsImmediateRequest() {
        }
        
        public VsanHealthRepairClusterObjectsImmediateRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] uuids) {
            this._this = _this;
            this.cluster = cluster;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthRepairClusterObjectsImmediateResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthRepairClusterObjectsImmediateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanHealthRepairClusterObjectsImmediateResponse() {
        }
        
        public VsanHealthRepairClusterObjectsImmediateResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterCreateVmHealthHistoryTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterCreateVmHealthHistoryTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.ManagedObjectReference datastore;
        
        public VsanQueryVcClusterCreateVmHealthHistoryTestRequest() {
        }
        
        public VsanQueryVcClusterCreateVmHealthHistoryTestRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, int count, Evteto.Calderex.Vim.ManagedObjectReference datastore) {
            this._this = _this;
            this.cluster = cluster;
            this.count = count;
            this.datastore = datastore;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterCreateVmHealthHistoryTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterCreateVmHealthHistoryTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterCreateVmHealthTestResult[] returnval;
        
        public VsanQueryVcClusterCreateVmHealthHistoryTestResponse() {
        }
        
        public VsanQueryVcClusterCreateVmHealthHistoryTestResponse(Evteto.Calderex.Vim.VsanClusterCreateVmHealthTestResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterNetworkPerfHistoryTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterNetworkPerfHistoryTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.VsanClusterNetworkPerfTaskSpec spec;
        
        public VsanQueryVcClusterNetworkPerfHistoryTestRequest() {
        }
        
        public VsanQueryVcClusterNetworkPerfHistoryTestRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, int count, Evteto.Calderex.Vim.VsanClusterNetworkPerfTaskSpec spec) {
            this._this = _this;
            this.cluster = cluster;
            this.count = count;
            this.spec = spec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterNetworkPerfHistoryTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterNetworkPerfHistoryTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterNetworkLoadTestResult[] returnval;
        
        public VsanQueryVcClusterNetworkPerfHistoryTestResponse() {
        }
        
        public VsanQueryVcClusterNetworkPerfHistoryTestResponse(Evteto.Calderex.Vim.VsanClusterNetworkLoadTestResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterVmdkLoadHistoryTest", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterVmdkLoadHistoryTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public string taskId;
        
        public VsanQueryVcClusterVmdkLoadHistoryTestRequest() {
        }
        
        public VsanQueryVcClusterVmdkLoadHistoryTestRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, int count, string taskId) {
            this._this = _this;
            this.cluster = cluster;
            this.count = count;
            this.taskId = taskId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterVmdkLoadHistoryTestResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterVmdkLoadHistoryTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterVmdkLoadTestResult[] returnval;
        
        public VsanQueryVcClusterVmdkLoadHistoryTestResponse() {
        }
        
        public VsanQueryVcClusterVmdkLoadHistoryTestResponse(Evteto.Calderex.Vim.VsanClusterVmdkLoadTestResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterVmdkWorkloadTypes", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterVmdkWorkloadTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        public VsanQueryVcClusterVmdkWorkloadTypesRequest() {
        }
        
        public VsanQueryVcClusterVmdkWorkloadTypesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            this._this = _this;
        }
    }
}
#pragma warning restore 1591
