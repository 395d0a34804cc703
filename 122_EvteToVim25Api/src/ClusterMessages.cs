using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace EvteTo.Vim25Api
{
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ConfigureHCI_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ConfigureHCI_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public ConfigureHCI_TaskResponse()
		{
		}
		
		public ConfigureHCI_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ExtendHCI_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ExtendHCI_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("hostInputs")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ClusterComputeResourceHostConfigurationInput[] hostInputs;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.SDDCBase vSanConfigSpec;
		
		public ExtendHCI_TaskRequest()
		{
		}
		
		public ExtendHCI_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ClusterComputeResourceHostConfigurationInput[] hostInputs, EvteTo.Vim25Api.SDDCBase vSanConfigSpec)
		{
			this._this = _this;
			this.hostInputs = hostInputs;
			this.vSanConfigSpec = vSanConfigSpec;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ExtendHCI_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ExtendHCI_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public ExtendHCI_TaskResponse()
		{
		}
		
		public ExtendHCI_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ValidateHCIConfiguration", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ValidateHCIConfigurationRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ClusterComputeResourceHCIConfigSpec hciConfigSpec;
		
		[XmlElementAttribute("hosts")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.ManagedObjectReference[] hosts;
		
		public ValidateHCIConfigurationRequest()
		{
		}
		
		public ValidateHCIConfigurationRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ClusterComputeResourceHCIConfigSpec hciConfigSpec, EvteTo.Vim25Api.ManagedObjectReference[] hosts)
		{
			this._this = _this;
			this.hciConfigSpec = hciConfigSpec;
			this.hosts = hosts;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ValidateHCIConfigurationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ValidateHCIConfigurationResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ClusterComputeResourceValidationResultBase[] returnval;
		
		public ValidateHCIConfigurationResponse()
		{
		}
		
		public ValidateHCIConfigurationResponse(EvteTo.Vim25Api.ClusterComputeResourceValidationResultBase[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="RecommendHostsForVm", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class RecommendHostsForVmRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference vm;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.ManagedObjectReference pool;
		
		public RecommendHostsForVmRequest()
		{
		}
		
		public RecommendHostsForVmRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference pool)
		{
			this._this = _this;
			this.vm = vm;
			this.pool = pool;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="RecommendHostsForVmResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class RecommendHostsForVmResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ClusterHostRecommendation[] returnval;
		
		public RecommendHostsForVmResponse()
		{
		}
		
		public RecommendHostsForVmResponse(EvteTo.Vim25Api.ClusterHostRecommendation[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="MoveInto_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class MoveInto_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("host")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference[] host;
		
		public MoveInto_TaskRequest()
		{
		}
		
		public MoveInto_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] host)
		{
			this._this = _this;
			this.host = host;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="MoveInto_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class MoveInto_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public MoveInto_TaskResponse()
		{
		}
		
		public MoveInto_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ClusterEnterMaintenanceMode", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ClusterEnterMaintenanceModeRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("host")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference[] host;
		
		[XmlElementAttribute("option")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.OptionValue[] option;
		
		public ClusterEnterMaintenanceModeRequest()
		{
		}
		
		public ClusterEnterMaintenanceModeRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] host, EvteTo.Vim25Api.OptionValue[] option)
		{
			this._this = _this;
			this.host = host;
			this.option = option;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="ClusterEnterMaintenanceModeResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class ClusterEnterMaintenanceModeResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ClusterEnterMaintenanceResult returnval;
		
		public ClusterEnterMaintenanceModeResponse()
		{
		}
		
		public ClusterEnterMaintenanceModeResponse(EvteTo.Vim25Api.ClusterEnterMaintenanceResult returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="FindRulesForVm", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class FindRulesForVmRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference vm;
		
		public FindRulesForVmRequest()
		{
		}
		
		public FindRulesForVmRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm)
		{
			this._this = _this;
			this.vm = vm;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="FindRulesForVmResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class FindRulesForVmResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ClusterRuleInfo[] returnval;
		
		public FindRulesForVmResponse()
		{
		}
		
		public FindRulesForVmResponse(EvteTo.Vim25Api.ClusterRuleInfo[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="GetSystemVMsRestrictedDatastores", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class GetSystemVMsRestrictedDatastoresRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		public GetSystemVMsRestrictedDatastoresRequest()
		{
		}
		
		public GetSystemVMsRestrictedDatastoresRequest(EvteTo.Vim25Api.ManagedObjectReference _this)
		{
			this._this = _this;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="GetSystemVMsRestrictedDatastoresResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class GetSystemVMsRestrictedDatastoresResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
		
		public GetSystemVMsRestrictedDatastoresResponse()
		{
		}
		
		public GetSystemVMsRestrictedDatastoresResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="BatchQueryConnectInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class BatchQueryConnectInfoRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("hostSpecs")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.HostConnectSpec[] hostSpecs;
		
		public BatchQueryConnectInfoRequest()
		{
		}
		
		public BatchQueryConnectInfoRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec[] hostSpecs)
		{
			this._this = _this;
			this.hostSpecs = hostSpecs;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="BatchQueryConnectInfoResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class BatchQueryConnectInfoResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.DatacenterBasicConnectInfo[] returnval;
		
		public BatchQueryConnectInfoResponse()
		{
		}
		
		public BatchQueryConnectInfoResponse(EvteTo.Vim25Api.DatacenterBasicConnectInfo[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="PowerOnMultiVM_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class PowerOnMultiVM_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("vm")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference[] vm;
		
		[XmlElementAttribute("option")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.OptionValue[] option;
		
		public PowerOnMultiVM_TaskRequest()
		{
		}
		
		public PowerOnMultiVM_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.OptionValue[] option)
		{
			this._this = _this;
			this.vm = vm;
			this.option = option;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="PowerOnMultiVM_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class PowerOnMultiVM_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public PowerOnMultiVM_TaskResponse()
		{
		}
		
		public PowerOnMultiVM_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="queryDatacenterConfigOptionDescriptor", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class queryDatacenterConfigOptionDescriptorRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		public queryDatacenterConfigOptionDescriptorRequest()
		{
		}
		
		public queryDatacenterConfigOptionDescriptorRequest(EvteTo.Vim25Api.ManagedObjectReference _this)
		{
			this._this = _this;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="queryDatacenterConfigOptionDescriptorResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class queryDatacenterConfigOptionDescriptorResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] returnval;
		
		public queryDatacenterConfigOptionDescriptorResponse()
		{
		}
		
		public queryDatacenterConfigOptionDescriptorResponse(EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="UpdateVirtualMachineFiles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class UpdateVirtualMachineFiles_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("mountPathDatastoreMapping")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping;
		
		public UpdateVirtualMachineFiles_TaskRequest()
		{
		}
		
		public UpdateVirtualMachineFiles_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping)
		{
			this._this = _this;
			this.mountPathDatastoreMapping = mountPathDatastoreMapping;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="UpdateVirtualMachineFiles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class UpdateVirtualMachineFiles_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public UpdateVirtualMachineFiles_TaskResponse()
		{
		}
		
		public UpdateVirtualMachineFiles_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="UpdateVVolVirtualMachineFiles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class UpdateVVolVirtualMachineFiles_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[XmlElementAttribute("failoverPair")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.DatastoreVVolContainerFailoverPair[] failoverPair;
		
		public UpdateVVolVirtualMachineFiles_TaskRequest()
		{
		}
		
		public UpdateVVolVirtualMachineFiles_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreVVolContainerFailoverPair[] failoverPair)
		{
			this._this = _this;
			this.failoverPair = failoverPair;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="UpdateVVolVirtualMachineFiles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class UpdateVVolVirtualMachineFiles_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public UpdateVVolVirtualMachineFiles_TaskResponse()
		{
		}
		
		public UpdateVVolVirtualMachineFiles_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="QueryDescriptions", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class QueryDescriptionsRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.ManagedObjectReference host;
		
		public QueryDescriptionsRequest()
		{
		}
		
		public QueryDescriptionsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host)
		{
			this._this = _this;
			this.host = host;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="QueryDescriptionsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class QueryDescriptionsResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.DiagnosticManagerLogDescriptor[] returnval;
		
		public QueryDescriptionsResponse()
		{
		}
		
		public QueryDescriptionsResponse(EvteTo.Vim25Api.DiagnosticManagerLogDescriptor[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="GenerateLogBundles_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class GenerateLogBundles_TaskRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public bool includeDefault;
		
		[XmlElementAttribute("host")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
		public EvteTo.Vim25Api.ManagedObjectReference[] host;
		
		public GenerateLogBundles_TaskRequest()
		{
		}
		
		public GenerateLogBundles_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, bool includeDefault, EvteTo.Vim25Api.ManagedObjectReference[] host)
		{
			this._this = _this;
			this.includeDefault = includeDefault;
			this.host = host;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="GenerateLogBundles_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class GenerateLogBundles_TaskResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference returnval;
		
		public GenerateLogBundles_TaskResponse()
		{
		}
		
		public GenerateLogBundles_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="FetchDVPortKeys", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class FetchDVPortKeysRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria;
		
		public FetchDVPortKeysRequest()
		{
		}
		
		public FetchDVPortKeysRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria)
		{
			this._this = _this;
			this.criteria = criteria;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="FetchDVPortKeysResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class FetchDVPortKeysResponse
	{
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public string[] returnval;
		
		public FetchDVPortKeysResponse()
		{
		}
		
		public FetchDVPortKeysResponse(string[] returnval)
		{
			this.returnval = returnval;
		}
	}
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContractAttribute(WrapperName="FetchDVPorts", WrapperNamespace="urn:vim25", IsWrapped=true)]
	public  class FetchDVPortsRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
		public EvteTo.Vim25Api.ManagedObjectReference _this;
		
		[MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
		public EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria;
		
		public FetchDVPortsRequest()
		{
		}
		
		public FetchDVPortsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria)
		{
			this._this = _this;
			this.criteria = criteria;
		}
	}
}
