using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591
namespace Evteto.Calderex.Vim {
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HasUserPrivilegeOnEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HasUserPrivilegeOnEntitiesRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("entities")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] entities;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string userName;
        [XmlElementAttribute("privId")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public string[] privId;
        
        public HasUserPrivilegeOnEntitiesRequest() {
        }
        
        public HasUserPrivilegeOnEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName, string[] privId) {
            this._this = _this;
            this.entities = entities;
            this.userName = userName;
            this.privId = privId;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HasUserPrivilegeOnEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HasUserPrivilegeOnEntitiesResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EntityPrivilege[] returnval;
        
        public HasUserPrivilegeOnEntitiesResponse() {
        }
        
        public HasUserPrivilegeOnEntitiesResponse(EntityPrivilege[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="FetchUserPrivilegeOnEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FetchUserPrivilegeOnEntitiesRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("entities")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] entities;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string userName;
        
        public FetchUserPrivilegeOnEntitiesRequest() {
        }
        
        public FetchUserPrivilegeOnEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName) {
            this._this = _this;
            this.entities = entities;
            this.userName = userName;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="FetchUserPrivilegeOnEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FetchUserPrivilegeOnEntitiesResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public UserPrivilegeResult[] returnval;
        
        public FetchUserPrivilegeOnEntitiesResponse() {
        }
        
        public FetchUserPrivilegeOnEntitiesResponse(UserPrivilegeResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRefreshCACertificatesAndCRLs_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRefreshCACertificatesAndCRLs_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("host")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] host;
        
        public CertMgrRefreshCACertificatesAndCRLs_TaskRequest() {
        }
        
        public CertMgrRefreshCACertificatesAndCRLs_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRefreshCACertificatesAndCRLs_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRefreshCACertificatesAndCRLs_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CertMgrRefreshCACertificatesAndCRLs_TaskResponse() {
        }
        
        public CertMgrRefreshCACertificatesAndCRLs_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRefreshCertificates_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRefreshCertificates_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("host")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] host;
        
        public CertMgrRefreshCertificates_TaskRequest() {
        }
        
        public CertMgrRefreshCertificates_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRefreshCertificates_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRefreshCertificates_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CertMgrRefreshCertificates_TaskResponse() {
        }
        
        public CertMgrRefreshCertificates_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRevokeCertificates_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRevokeCertificates_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("host")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] host;
        
        public CertMgrRevokeCertificates_TaskRequest() {
        }
        
        public CertMgrRevokeCertificates_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CertMgrRevokeCertificates_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CertMgrRevokeCertificates_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CertMgrRevokeCertificates_TaskResponse() {
        }
        
        public CertMgrRevokeCertificates_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ConfigureHCI_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ConfigureHCI_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ClusterComputeResourceHCIConfigSpec clusterSpec;
        [XmlElementAttribute("hostInputs")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ClusterComputeResourceHostConfigurationInput[] hostInputs;
        
        public ConfigureHCI_TaskRequest() {
        }
        
        public ConfigureHCI_TaskRequest(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec clusterSpec, ClusterComputeResourceHostConfigurationInput[] hostInputs) {
            this._this = _this;
            this.clusterSpec = clusterSpec;
            this.hostInputs = hostInputs;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ConfigureHCI_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ConfigureHCI_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public ConfigureHCI_TaskResponse() {
        }
        
        public ConfigureHCI_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ExtendHCI_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExtendHCI_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("hostInputs")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ClusterComputeResourceHostConfigurationInput[] hostInputs;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public SDDCBase vSanConfigSpec;
        
        public ExtendHCI_TaskRequest() {
        }
        
        public ExtendHCI_TaskRequest(ManagedObjectReference _this, ClusterComputeResourceHostConfigurationInput[] hostInputs, SDDCBase vSanConfigSpec) {
            this._this = _this;
            this.hostInputs = hostInputs;
            this.vSanConfigSpec = vSanConfigSpec;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ExtendHCI_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExtendHCI_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public ExtendHCI_TaskResponse() {
        }
        
        public ExtendHCI_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ValidateHCIConfiguration", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHCIConfigurationRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ClusterComputeResourceHCIConfigSpec hciConfigSpec;
        [XmlElementAttribute("hosts")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference[] hosts;
        
        public ValidateHCIConfigurationRequest() {
        }
        
        public ValidateHCIConfigurationRequest(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec hciConfigSpec, ManagedObjectReference[] hosts) {
            this._this = _this;
            this.hciConfigSpec = hciConfigSpec;
            this.hosts = hosts;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ValidateHCIConfigurationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHCIConfigurationResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ClusterComputeResourceValidationResultBase[] returnval;
        
        public ValidateHCIConfigurationResponse() {
        }
        
        public ValidateHCIConfigurationResponse(ClusterComputeResourceValidationResultBase[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RecommendHostsForVm", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RecommendHostsForVmRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference pool;
        
        public RecommendHostsForVmRequest() {
        }
        
        public RecommendHostsForVmRequest(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference pool) {
            this._this = _this;
            this.vm = vm;
            this.pool = pool;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RecommendHostsForVmResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RecommendHostsForVmResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ClusterHostRecommendation[] returnval;
        
        public RecommendHostsForVmResponse() {
        }
        
        public RecommendHostsForVmResponse(ClusterHostRecommendation[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="MoveInto_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class MoveInto_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("host")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] host;
        
        public MoveInto_TaskRequest() {
        }
        
        public MoveInto_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="MoveInto_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class MoveInto_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public MoveInto_TaskResponse() {
        }
        
        public MoveInto_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ClusterEnterMaintenanceMode", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ClusterEnterMaintenanceModeRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("host")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] host;
        [XmlElementAttribute("option")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public OptionValue[] option;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public ClusterComputeResourceMaintenanceInfo info;
        
        public ClusterEnterMaintenanceModeRequest() {
        }
        
        public ClusterEnterMaintenanceModeRequest(ManagedObjectReference _this, ManagedObjectReference[] host, OptionValue[] option, ClusterComputeResourceMaintenanceInfo info) {
            this._this = _this;
            this.host = host;
            this.option = option;
            this.info = info;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ClusterEnterMaintenanceModeResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ClusterEnterMaintenanceModeResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ClusterEnterMaintenanceResult returnval;
        
        public ClusterEnterMaintenanceModeResponse() {
        }
        
        public ClusterEnterMaintenanceModeResponse(ClusterEnterMaintenanceResult returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="FindRulesForVm", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindRulesForVmRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        public FindRulesForVmRequest() {
        }
        
        public FindRulesForVmRequest(ManagedObjectReference _this, ManagedObjectReference vm) {
            this._this = _this;
            this.vm = vm;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="FindRulesForVmResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindRulesForVmResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ClusterRuleInfo[] returnval;
        
        public FindRulesForVmResponse() {
        }
        
        public FindRulesForVmResponse(ClusterRuleInfo[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSystemVMsRestrictedDatastores", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GetSystemVMsRestrictedDatastoresRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        public GetSystemVMsRestrictedDatastoresRequest() {
        }
        
        public GetSystemVMsRestrictedDatastoresRequest(ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSystemVMsRestrictedDatastoresResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GetSystemVMsRestrictedDatastoresResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference[] returnval;
        
        public GetSystemVMsRestrictedDatastoresResponse() {
        }
        
        public GetSystemVMsRestrictedDatastoresResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="BatchQueryConnectInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class BatchQueryConnectInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("hostSpecs")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public HostConnectSpec[] hostSpecs;
        
        public BatchQueryConnectInfoRequest() {
        }
        
        public BatchQueryConnectInfoRequest(ManagedObjectReference _this, HostConnectSpec[] hostSpecs) {
            this._this = _this;
            this.hostSpecs = hostSpecs;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="BatchQueryConnectInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class BatchQueryConnectInfoResponse {
        
        [XmlElementAttribute("returnval")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public DatacenterBasicConnectInfo[] returnval;
        
        public BatchQueryConnectInfoResponse() {
        }
        
        public BatchQueryConnectInfoResponse(DatacenterBasicConnectInfo[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="PowerOnMultiVM_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class PowerOnMultiVM_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        [XmlElementAttribute("vm")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference[] vm;
        [XmlElementAttribute("option")]
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public OptionValue[] option;
        
        public PowerOnMultiVM_TaskRequest() {
        }
        
        public PowerOnMultiVM_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] vm, OptionValue[] option) {
            this._this = _this;
            this.vm = vm;
            this.option = option;
        }
    }
}
#pragma warning restore CS1591
