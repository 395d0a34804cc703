namespace EvteTo.Vim25Api
{
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryBoundVnicsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryBoundVnicsResponse {
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public IscsiPortInfo[] returnval;
		
		public QueryBoundVnicsResponse() {
		}
		
		public QueryBoundVnicsResponse(IscsiPortInfo[] returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryCandidateNics", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryCandidateNicsRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string iScsiHbaName;
		
		public QueryCandidateNicsRequest() {
		}
		
		public QueryCandidateNicsRequest(ManagedObjectReference _this, string iScsiHbaName) {
			this._this = _this;
			this.iScsiHbaName = iScsiHbaName;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryCandidateNicsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryCandidateNicsResponse {
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public IscsiPortInfo[] returnval;
		
		public QueryCandidateNicsResponse() {
		}
		
		public QueryCandidateNicsResponse(IscsiPortInfo[] returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryMigrationDependencies", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryMigrationDependenciesRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("pnicDevice")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] pnicDevice;
		
		public QueryMigrationDependenciesRequest() {
		}
		
		public QueryMigrationDependenciesRequest(ManagedObjectReference _this, string[] pnicDevice) {
			this._this = _this;
			this.pnicDevice = pnicDevice;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryModules", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryModulesRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		public QueryModulesRequest() {
		}
		
		public QueryModulesRequest(ManagedObjectReference _this) {
			this._this = _this;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryModulesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryModulesResponse {
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public KernelModuleInfo[] returnval;
		
		public QueryModulesResponse() {
		}
		
		public QueryModulesResponse(KernelModuleInfo[] returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryNetworkHint", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryNetworkHintRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("device")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] device;
		
		public QueryNetworkHintRequest() {
		}
		
		public QueryNetworkHintRequest(ManagedObjectReference _this, string[] device) {
			this._this = _this;
			this.device = device;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="QueryNetworkHintResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class QueryNetworkHintResponse {
		
		[XmlElementAttribute("returnval")]
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public PhysicalNicHintInfo[] returnval;
		
		public QueryNetworkHintResponse() {
		}
		
		public QueryNetworkHintResponse(PhysicalNicHintInfo[] returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="CheckHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CheckHostPatch_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("metaUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] metaUrls;
		
		[XmlElementAttribute("bundleUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public string[] bundleUrls;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=3)]
		public HostPatchManagerPatchManagerOperationSpec spec;
		
		public CheckHostPatch_TaskRequest() {
		}
		
		public CheckHostPatch_TaskRequest(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec) {
			this._this = _this;
			this.metaUrls = metaUrls;
			this.bundleUrls = bundleUrls;
			this.spec = spec;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="CheckHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CheckHostPatch_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public CheckHostPatch_TaskResponse() {
		}
		
		public CheckHostPatch_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="ScanHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ScanHostPatch_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public HostPatchManagerLocator repository;
		
		[XmlElementAttribute("updateID")]
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public string[] updateID;
		
		public ScanHostPatch_TaskRequest() {
		}
		
		public ScanHostPatch_TaskRequest(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID) {
			this._this = _this;
			this.repository = repository;
			this.updateID = updateID;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="ScanHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ScanHostPatch_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public ScanHostPatch_TaskResponse() {
		}
		
		public ScanHostPatch_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="ScanHostPatchV2_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ScanHostPatchV2_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("metaUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] metaUrls;
		
		[XmlElementAttribute("bundleUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public string[] bundleUrls;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=3)]
		public HostPatchManagerPatchManagerOperationSpec spec;
		
		public ScanHostPatchV2_TaskRequest() {
		}
		
		public ScanHostPatchV2_TaskRequest(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec) {
			this._this = _this;
			this.metaUrls = metaUrls;
			this.bundleUrls = bundleUrls;
			this.spec = spec;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="ScanHostPatchV2_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ScanHostPatchV2_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public ScanHostPatchV2_TaskResponse() {
		}
		
		public ScanHostPatchV2_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="StageHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class StageHostPatch_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("metaUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] metaUrls;
		
		[XmlElementAttribute("bundleUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public string[] bundleUrls;
		
		[XmlElementAttribute("vibUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=3)]
		public string[] vibUrls;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=4)]
		public HostPatchManagerPatchManagerOperationSpec spec;
		
		public StageHostPatch_TaskRequest() {
		}
		
		public StageHostPatch_TaskRequest(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec) {
			this._this = _this;
			this.metaUrls = metaUrls;
			this.bundleUrls = bundleUrls;
			this.vibUrls = vibUrls;
			this.spec = spec;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="StageHostPatch_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class StageHostPatch_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public StageHostPatch_TaskResponse() {
		}
		
		public StageHostPatch_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="InstallHostPatchV2_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class InstallHostPatchV2_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("metaUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] metaUrls;
		
		[XmlElementAttribute("bundleUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public string[] bundleUrls;
		
		[XmlElementAttribute("vibUrls")]
		[MessageBodyMember(Namespace="urn:vim25", Order=3)]
		public string[] vibUrls;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=4)]
		public HostPatchManagerPatchManagerOperationSpec spec;
		
		public InstallHostPatchV2_TaskRequest() {
		}
		
		public InstallHostPatchV2_TaskRequest(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec) {
			this._this = _this;
			this.metaUrls = metaUrls;
			this.bundleUrls = bundleUrls;
			this.vibUrls = vibUrls;
			this.spec = spec;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="InstallHostPatchV2_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class InstallHostPatchV2_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public InstallHostPatchV2_TaskResponse() {
		}
		
		public InstallHostPatchV2_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UninstallHostPatch_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UninstallHostPatch_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("bulletinIds")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] bulletinIds;
		
		[MessageBodyMember(Namespace="urn:vim25", Order=2)]
		public HostPatchManagerPatchManagerOperationSpec spec;
		
		public UninstallHostPatch_TaskRequest() {
		}
		
		public UninstallHostPatch_TaskRequest(ManagedObjectReference _this, string[] bulletinIds, HostPatchManagerPatchManagerOperationSpec spec) {
			this._this = _this;
			this.bulletinIds = bulletinIds;
			this.spec = spec;
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UpdatePassthruConfig", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UpdatePassthruConfigRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("config")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public HostPciPassthruConfig[] config;
		
		public UpdatePassthruConfigRequest() {
		}
		
		public UpdatePassthruConfigRequest(ManagedObjectReference _this, HostPciPassthruConfig[] config) {
			this._this = _this;
			this.config = config;
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="RetrieveDiskPartitionInfo", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class RetrieveDiskPartitionInfoRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("devicePath")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] devicePath;
		
		public RetrieveDiskPartitionInfoRequest() {
		}
		
		public RetrieveDiskPartitionInfoRequest(ManagedObjectReference _this, string[] devicePath) {
			this._this = _this;
			this.devicePath = devicePath;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UnmountVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UnmountVmfsVolumeEx_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("vmfsUuid")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] vmfsUuid;
		
		public UnmountVmfsVolumeEx_TaskRequest() {
		}
		
		public UnmountVmfsVolumeEx_TaskRequest(ManagedObjectReference _this, string[] vmfsUuid) {
			this._this = _this;
			this.vmfsUuid = vmfsUuid;
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UnmountVmfsVolumeEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UnmountVmfsVolumeEx_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public UnmountVmfsVolumeEx_TaskResponse() {
		}
		
		public UnmountVmfsVolumeEx_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="MountVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class MountVmfsVolumeEx_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("vmfsUuid")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] vmfsUuid;
		
		public MountVmfsVolumeEx_TaskRequest() {
		}
		
		public MountVmfsVolumeEx_TaskRequest(ManagedObjectReference _this, string[] vmfsUuid) {
			this._this = _this;
			this.vmfsUuid = vmfsUuid;
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UnmapVmfsVolumeEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UnmapVmfsVolumeEx_TaskRequest {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference _this;
		
		[XmlElementAttribute("vmfsUuid")]
		[MessageBodyMember(Namespace="urn:vim25", Order=1)]
		public string[] vmfsUuid;
		
		public UnmapVmfsVolumeEx_TaskRequest() {
		}
		
		public UnmapVmfsVolumeEx_TaskRequest(ManagedObjectReference _this, string[] vmfsUuid) {
			this._this = _this;
			this.vmfsUuid = vmfsUuid;
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName="UnmapVmfsVolumeEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
	[DebuggerStepThroughAttribute()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class UnmapVmfsVolumeEx_TaskResponse {
		
		[MessageBodyMember(Namespace="urn:vim25", Order=0)]
		public ManagedObjectReference returnval;
		
		public UnmapVmfsVolumeEx_TaskResponse() {
		}
		
		public UnmapVmfsVolumeEx_TaskResponse(ManagedObjectReference returnval) {
			this.returnval = returnval;
		}
	}
}
