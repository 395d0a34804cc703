/*
 * Exposes a SOAP service contract to callers as a WCF client, offering each operation as a
 * blocking call plus a Begin/End pair in the IAsyncResult pattern. Operations whose contract uses
 * message types go through two layers. A public overload packs the loose arguments into a request
 * object, calls the matching explicit interface member through a cast of this, and hands back only
 * returnval from the response, while the explicit member just passes the message to the channel.
 * The other operations send their arguments straight to base.Channel. All calls share the one
 * channel that ClientBase holds for this client instance, and an End method must be given the
 * IAsyncResult returned by the Begin call that started the same operation.
 */
namespace EvteTo.Vim25Api {
	using System;
	using System.ServiceModel;
	using System.CodeDom.Compiler;
	
	public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
		
		/// <summary>
		/// Collects the result of an asynchronous certificate revocation; result must be the
		/// IAsyncResult from the call that started it. The cast reaches the explicit member of the
		/// same name, which yields the whole response message, and this overload keeps only its
		/// returnval.
		/// </summary>
		public ManagedObjectReference EndCertMgrRevokeCertificates_Task(System.IAsyncResult  result) {
			CertMgrRevokeCertificates_TaskResponse retVal = ((VimPortType)(this)).EndCertMgrRevokeCertificates_Task(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit interface member: sends the whole ConfigureHCI_TaskRequest over the channel and
		/// returns the whole response. Being explicit, it can be called only through a VimPortType
		/// reference, and the attribute marks it as an advanced member for editor listings.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ConfigureHCI_TaskResponse VimPortType.ConfigureHCI_Task(ConfigureHCI_TaskRequest request) {
			return base.Channel.ConfigureHCI_Task(request);
		}
		
		/// <summary>
		/// Blocking convenience form: packs the target reference, the cluster spec and the host
		/// inputs into one request, sends it, and returns the ManagedObjectReference found in the
		/// response's returnval.
		/// </summary>
		public ManagedObjectReference ConfigureHCI_Task(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec clusterSpec, ClusterComputeResourceHostConfigurationInput[] hostInputs) {
			ConfigureHCI_TaskRequest inValue = new ConfigureHCI_TaskRequest();
			inValue._this = _this;
			inValue.clusterSpec = clusterSpec;
			inValue.hostInputs = hostInputs;
			// The cast is required: explicit interface members are not visible on the class
			// itself, so without it the call would bind only to this three-argument overload and a
			// request argument would not compile.
			ConfigureHCI_TaskResponse retVal = ((VimPortType)(this)).ConfigureHCI_Task(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit asynchronous start for the message form; callback and asyncState go to the
		/// channel unchanged, so the callback later sees the same state object through the
		/// IAsyncResult's AsyncState.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginConfigureHCI_Task(ConfigureHCI_TaskRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginConfigureHCI_Task(request, callback, asyncState);
		}
		
		/// <summary>
		/// Non-blocking variant of ConfigureHCI_Task: the request is fully filled before dispatch,
		/// and the IAsyncResult returned here is what EndConfigureHCI_Task needs to collect the
		/// reference.
		/// </summary>
		public System.IAsyncResult BeginConfigureHCI_Task(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec clusterSpec, ClusterComputeResourceHostConfigurationInput[] hostInputs, System.AsyncCallback callback, object asyncState) {
			ConfigureHCI_TaskRequest inValue = new ConfigureHCI_TaskRequest();
			inValue._this = _this;
			inValue.clusterSpec = clusterSpec;
			inValue.hostInputs = hostInputs;
			return ((VimPortType)(this)).BeginConfigureHCI_Task(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Completes the message form and returns the whole ConfigureHCI_TaskResponse; the public
		/// EndConfigureHCI_Task below reads returnval from it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ConfigureHCI_TaskResponse VimPortType.EndConfigureHCI_Task(System.IAsyncResult result) {
			return base.Channel.EndConfigureHCI_Task(result);
		}
		
		/// <summary>
		/// If the call tied to result is still running, this waits for it to finish, as the
		/// IAsyncResult pattern requires of End methods. Faults returned by the service surface
		/// here, not at Begin.
		/// </summary>
		public ManagedObjectReference EndConfigureHCI_Task(System.IAsyncResult result) {
			ConfigureHCI_TaskResponse retVal = ((VimPortType)(this)).EndConfigureHCI_Task(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Same message layering as ConfigureHCI_Task, but the request carries host inputs and an
		/// SDDCBase-typed vSanConfigSpec in place of a cluster spec.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ExtendHCI_TaskResponse VimPortType.ExtendHCI_Task(ExtendHCI_TaskRequest request) {
			return base.Channel.ExtendHCI_Task(request);
		}
		
		/// <summary>
		/// Argument order differs from ConfigureHCI_Task: hostInputs comes second and the spec
		/// comes third. Each argument maps one to one onto a request field.
		/// </summary>
		public ManagedObjectReference ExtendHCI_Task(ManagedObjectReference _this, ClusterComputeResourceHostConfigurationInput[] hostInputs, SDDCBase vSanConfigSpec) {
			ExtendHCI_TaskRequest inValue = new ExtendHCI_TaskRequest();
			inValue._this = _this;
			inValue.hostInputs = hostInputs;
			inValue.vSanConfigSpec = vSanConfigSpec;
			ExtendHCI_TaskResponse retVal = ((VimPortType)(this)).ExtendHCI_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginExtendHCI_Task(ExtendHCI_TaskRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginExtendHCI_Task(request, callback, asyncState);
		}
		
		/// <summary>
		/// Fills the same three request fields as ExtendHCI_Task before starting the call; callback
		/// and asyncState follow the operation arguments.
		/// </summary>
		public System.IAsyncResult BeginExtendHCI_Task(ManagedObjectReference _this, ClusterComputeResourceHostConfigurationInput[] hostInputs, SDDCBase vSanConfigSpec, System.AsyncCallback callback, object asyncState) {
			ExtendHCI_TaskRequest inValue = new ExtendHCI_TaskRequest();
			inValue._this = _this;
			inValue.hostInputs = hostInputs;
			inValue.vSanConfigSpec = vSanConfigSpec;
			return ((VimPortType)(this)).BeginExtendHCI_Task(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ExtendHCI_TaskResponse VimPortType.EndExtendHCI_Task(System.IAsyncResult result) {
			return base.Channel.EndExtendHCI_Task(result);
		}
		
		/// <summary>
		/// Unwraps returnval from the completed ExtendHCI_Task response and returns that reference
		/// to the caller.
		/// </summary>
		public ManagedObjectReference EndExtendHCI_Task(System.IAsyncResult result) {
			ExtendHCI_TaskResponse retVal = ((VimPortType)(this)).EndExtendHCI_Task(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Direct contract form with no return value: the target reference goes straight to the
		/// channel. Success shows only as returning without an exception.
		/// </summary>
		public void AbandonHciWorkflow(ManagedObjectReference _this) {
			base.Channel.AbandonHciWorkflow(_this);
		}
		
		/// <summary>
		/// Starts AbandonHciWorkflow asynchronously; the returned IAsyncResult must later go to
		/// EndAbandonHciWorkflow.
		/// </summary>
		public System.IAsyncResult BeginAbandonHciWorkflow(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAbandonHciWorkflow(_this, callback, asyncState);
		}
		
		/// <summary>
		/// Returns nothing; calling it still matters, because that is where a fault from the
		/// asynchronous call is raised.
		/// </summary>
		public void EndAbandonHciWorkflow(System.IAsyncResult result) {
			base.Channel.EndAbandonHciWorkflow(result);
		}
		
		/// <summary>
		/// Message form of the validation call, whose response's returnval is an array of
		/// ClusterComputeResourceValidationResultBase.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ValidateHCIConfigurationResponse VimPortType.ValidateHCIConfiguration(ValidateHCIConfigurationRequest request) {
			return base.Channel.ValidateHCIConfiguration(request);
		}
		
		/// <summary>
		/// Packs hciConfigSpec and hosts into the request. Unlike ConfigureHCI_Task, hosts here is
		/// an array of plain references, not configuration inputs.
		/// </summary>
		public ClusterComputeResourceValidationResultBase[] ValidateHCIConfiguration(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec hciConfigSpec, ManagedObjectReference[] hosts) {
			ValidateHCIConfigurationRequest inValue = new ValidateHCIConfigurationRequest();
			inValue._this = _this;
			inValue.hciConfigSpec = hciConfigSpec;
			inValue.hosts = hosts;
			// retVal.returnval is returned with no null check or copy, so whatever array the
			// response holds reaches the caller as it is.
			ValidateHCIConfigurationResponse retVal = ((VimPortType)(this)).ValidateHCIConfiguration(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginValidateHCIConfiguration(ValidateHCIConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginValidateHCIConfiguration(request, callback, asyncState);
		}
		
		/// <summary>
		/// Asynchronous start that fills the same three request fields as the blocking
		/// ValidateHCIConfiguration.
		/// </summary>
		public System.IAsyncResult BeginValidateHCIConfiguration(ManagedObjectReference _this, ClusterComputeResourceHCIConfigSpec hciConfigSpec, ManagedObjectReference[] hosts, System.AsyncCallback callback, object asyncState) {
			ValidateHCIConfigurationRequest inValue = new ValidateHCIConfigurationRequest();
			inValue._this = _this;
			inValue.hciConfigSpec = hciConfigSpec;
			inValue.hosts = hosts;
			return ((VimPortType)(this)).BeginValidateHCIConfiguration(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the whole ValidateHCIConfigurationResponse for the public End overload to
		/// unwrap.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ValidateHCIConfigurationResponse VimPortType.EndValidateHCIConfiguration(System.IAsyncResult result) {
			return base.Channel.EndValidateHCIConfiguration(result);
		}
		
		/// <summary>
		/// Yields the validation result array from the completed call's response.
		/// </summary>
		public ClusterComputeResourceValidationResultBase[] EndValidateHCIConfiguration(System.IAsyncResult result) {
			ValidateHCIConfigurationResponse retVal = ((VimPortType)(this)).EndValidateHCIConfiguration(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Direct form: spec and the modify flag are passed to the channel as separate parameters,
		/// with no request object or unwrapping in between.
		/// </summary>
		public ManagedObjectReference ReconfigureCluster_Task(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify) {
			return base.Channel.ReconfigureCluster_Task(_this, spec, modify);
		}
		
		/// <summary>
		/// Asynchronous start taking the same _this, spec and modify values, followed by callback
		/// and asyncState.
		/// </summary>
		public System.IAsyncResult BeginReconfigureCluster_Task(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReconfigureCluster_Task(_this, spec, modify, callback, asyncState);
		}
		
		/// <summary>
		/// The channel's End method already returns the ManagedObjectReference, so there is nothing
		/// to unwrap.
		/// </summary>
		public ManagedObjectReference EndReconfigureCluster_Task(System.IAsyncResult result) {
			return base.Channel.EndReconfigureCluster_Task(result);
		}
		
		/// <summary>
		/// Forwards the string key unchanged. This method neither checks nor trims it, so an empty
		/// or null key goes to the service as given.
		/// </summary>
		public void ApplyRecommendation(ManagedObjectReference _this, string key) {
			base.Channel.ApplyRecommendation(_this, key);
		}
		
		/// <summary>
		/// Asynchronous start of ApplyRecommendation; the key is captured when this call is made.
		/// </summary>
		public System.IAsyncResult BeginApplyRecommendation(ManagedObjectReference _this, string key, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginApplyRecommendation(_this, key, callback, asyncState);
		}
		
		public void EndApplyRecommendation(System.IAsyncResult result) {
			base.Channel.EndApplyRecommendation(result);
		}
		
		/// <summary>
		/// Same shape as ApplyRecommendation: a target reference and a string key, with no result
		/// returned.
		/// </summary>
		public void CancelRecommendation(ManagedObjectReference _this, string key) {
			base.Channel.CancelRecommendation(_this, key);
		}
		
		public System.IAsyncResult BeginCancelRecommendation(ManagedObjectReference _this, string key, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginCancelRecommendation(_this, key, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes CancelRecommendation and raises any fault it produced.
		/// </summary>
		public void EndCancelRecommendation(System.IAsyncResult result) {
			base.Channel.EndCancelRecommendation(result);
		}
		
		/// <summary>
		/// Message form returning RecommendHostsForVmResponse, whose returnval is an array of
		/// ClusterHostRecommendation.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		RecommendHostsForVmResponse VimPortType.RecommendHostsForVm(RecommendHostsForVmRequest request) {
			return base.Channel.RecommendHostsForVm(request);
		}
		
		/// <summary>
		/// vm and pool are two separate references, packed into the request alongside _this.
		/// </summary>
		public ClusterHostRecommendation[] RecommendHostsForVm(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference pool) {
			RecommendHostsForVmRequest inValue = new RecommendHostsForVmRequest();
			inValue._this = _this;
			inValue.vm = vm;
			inValue.pool = pool;
			RecommendHostsForVmResponse retVal = ((VimPortType)(this)).RecommendHostsForVm(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginRecommendHostsForVm(RecommendHostsForVmRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRecommendHostsForVm(request, callback, asyncState);
		}
		
		/// <summary>
		/// Fills vm and pool exactly as the blocking overload does, then starts the call with the
		/// caller's callback and state.
		/// </summary>
		public System.IAsyncResult BeginRecommendHostsForVm(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference pool, System.AsyncCallback callback, object asyncState) {
			RecommendHostsForVmRequest inValue = new RecommendHostsForVmRequest();
			inValue._this = _this;
			inValue.vm = vm;
			inValue.pool = pool;
			return ((VimPortType)(this)).BeginRecommendHostsForVm(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		RecommendHostsForVmResponse VimPortType.EndRecommendHostsForVm(System.IAsyncResult result) {
			return base.Channel.EndRecommendHostsForVm(result);
		}
		
		/// <summary>
		/// Returns the ClusterHostRecommendation array taken from the completed response.
		/// </summary>
		public ClusterHostRecommendation[] EndRecommendHostsForVm(System.IAsyncResult result) {
			RecommendHostsForVmResponse retVal = ((VimPortType)(this)).EndRecommendHostsForVm(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Sends five values directly, among them the asConnected flag and a license string. None
		/// of them is set or defaulted on the client side.
		/// </summary>
		public ManagedObjectReference AddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, string license) {
			return base.Channel.AddHost_Task(_this, spec, asConnected, resourcePool, license);
		}
		
		/// <summary>
		/// Asynchronous AddHost_Task: the same five values, then callback and asyncState.
		/// </summary>
		public System.IAsyncResult BeginAddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, string license, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddHost_Task(_this, spec, asConnected, resourcePool, license, callback, asyncState);
		}
		
		public ManagedObjectReference EndAddHost_Task(System.IAsyncResult result) {
			return base.Channel.EndAddHost_Task(result);
		}
		
		/// <summary>
		/// Message form of MoveInto_Task; its request carries host as an array of references.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveInto_TaskResponse VimPortType.MoveInto_Task(MoveInto_TaskRequest request) {
			return base.Channel.MoveInto_Task(request);
		}
		
		/// <summary>
		/// Contrast with MoveHostInto_Task below: that one takes a single host plus a resource pool
		/// and uses the direct form, while this one takes an array and goes through a request
		/// object.
		/// </summary>
		public ManagedObjectReference MoveInto_Task(ManagedObjectReference _this, ManagedObjectReference[] host) {
			MoveInto_TaskRequest inValue = new MoveInto_TaskRequest();
			inValue._this = _this;
			inValue.host = host;
			MoveInto_TaskResponse retVal = ((VimPortType)(this)).MoveInto_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginMoveInto_Task(MoveInto_TaskRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginMoveInto_Task(request, callback, asyncState);
		}
		
		/// <summary>
		/// Packs _this and the host array before starting the call.
		/// </summary>
		public System.IAsyncResult BeginMoveInto_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
			MoveInto_TaskRequest inValue = new MoveInto_TaskRequest();
			inValue._this = _this;
			inValue.host = host;
			return ((VimPortType)(this)).BeginMoveInto_Task(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveInto_TaskResponse VimPortType.EndMoveInto_Task(System.IAsyncResult result) {
			return base.Channel.EndMoveInto_Task(result);
		}

		/// <summary>
		/// Returns the ManagedObjectReference held in the completed response's returnval.
		/// </summary>
		public ManagedObjectReference EndMoveInto_Task(System.IAsyncResult result) {
			MoveInto_TaskResponse retVal = ((VimPortType)(this)).EndMoveInto_Task(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Direct form for one host and a resourcePool, with all three references passed straight
		/// through.
		/// </summary>
		public ManagedObjectReference MoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool) {
			return base.Channel.MoveHostInto_Task(_this, host, resourcePool);
		}
		
		public System.IAsyncResult BeginMoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginMoveHostInto_Task(_this, host, resourcePool, callback, asyncState);
		}
		
		public ManagedObjectReference EndMoveHostInto_Task(System.IAsyncResult result) {
			return base.Channel.EndMoveHostInto_Task(result);
		}
		
		/// <summary>
		/// Takes only the target reference and returns nothing; the channel call is the whole
		/// operation.
		/// </summary>
		public void RefreshRecommendation(ManagedObjectReference _this) {
			base.Channel.RefreshRecommendation(_this);
		}
		
		public System.IAsyncResult BeginRefreshRecommendation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRefreshRecommendation(_this, callback, asyncState);
		}
		
		public void EndRefreshRecommendation(System.IAsyncResult result) {
			base.Channel.EndRefreshRecommendation(result);
		}
		
		/// <summary>
		/// Returns the reference straight from the channel. Nothing is cached here, so every call
		/// is a fresh round trip.
		/// </summary>
		public ManagedObjectReference EvcManager(ManagedObjectReference _this) {
			return base.Channel.EvcManager(_this);
		}
		
		public System.IAsyncResult BeginEvcManager(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginEvcManager(_this, callback, asyncState);
		}
		
		public ManagedObjectReference EndEvcManager(System.IAsyncResult result) {
			return base.Channel.EndEvcManager(result);
		}
		
		/// <summary>
		/// Direct call that returns ClusterDasAdvancedRuntimeInfo exactly as the channel delivers
		/// it.
		/// </summary>
		public ClusterDasAdvancedRuntimeInfo RetrieveDasAdvancedRuntimeInfo(ManagedObjectReference _this) {
			return base.Channel.RetrieveDasAdvancedRuntimeInfo(_this);
		}
		
		public System.IAsyncResult BeginRetrieveDasAdvancedRuntimeInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRetrieveDasAdvancedRuntimeInfo(_this, callback, asyncState);
		}
		
		public ClusterDasAdvancedRuntimeInfo EndRetrieveDasAdvancedRuntimeInfo(System.IAsyncResult result) {
			return base.Channel.EndRetrieveDasAdvancedRuntimeInfo(result);
		}
		
		/// <summary>
		/// Message form of ClusterEnterMaintenanceMode; its response's returnval is a
		/// ClusterEnterMaintenanceResult.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ClusterEnterMaintenanceModeResponse VimPortType.ClusterEnterMaintenanceMode(ClusterEnterMaintenanceModeRequest request) {
			return base.Channel.ClusterEnterMaintenanceMode(request);
		}
		
		/// <summary>
		/// Packs two arrays into the request, host references and OptionValue entries. Either may
		/// be null; this method passes them on without looking at them.
		/// </summary>
		public ClusterEnterMaintenanceResult ClusterEnterMaintenanceMode(ManagedObjectReference _this, ManagedObjectReference[] host, OptionValue[] option) {
			ClusterEnterMaintenanceModeRequest inValue = new ClusterEnterMaintenanceModeRequest();
			inValue._this = _this;
			inValue.host = host;
			inValue.option = option;
			ClusterEnterMaintenanceModeResponse retVal = ((VimPortType)(this)).ClusterEnterMaintenanceMode(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginClusterEnterMaintenanceMode(ClusterEnterMaintenanceModeRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginClusterEnterMaintenanceMode(request, callback, asyncState);
		}
		
		/// <summary>
		/// Asynchronous start that fills the same host and option fields before dispatch.
		/// </summary>
		public System.IAsyncResult BeginClusterEnterMaintenanceMode(ManagedObjectReference _this, ManagedObjectReference[] host, OptionValue[] option, System.AsyncCallback callback, object asyncState) {
			ClusterEnterMaintenanceModeRequest inValue = new ClusterEnterMaintenanceModeRequest();
			inValue._this = _this;
			inValue.host = host;
			inValue.option = option;
			return ((VimPortType)(this)).BeginClusterEnterMaintenanceMode(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ClusterEnterMaintenanceModeResponse VimPortType.EndClusterEnterMaintenanceMode(System.IAsyncResult result) {
			return base.Channel.EndClusterEnterMaintenanceMode(result);
		}
		
		/// <summary>
		/// Unwraps the ClusterEnterMaintenanceResult from the completed response.
		/// </summary>
		public ClusterEnterMaintenanceResult EndClusterEnterMaintenanceMode(System.IAsyncResult result) {
			ClusterEnterMaintenanceModeResponse retVal = ((VimPortType)(this)).EndClusterEnterMaintenanceMode(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Direct form: a PlacementSpec goes in and a PlacementResult comes back with no wrapping.
		/// </summary>
		public PlacementResult PlaceVm(ManagedObjectReference _this, PlacementSpec placementSpec) {
			return base.Channel.PlaceVm(_this, placementSpec);
		}
		
		public System.IAsyncResult BeginPlaceVm(ManagedObjectReference _this, PlacementSpec placementSpec, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginPlaceVm(_this, placementSpec, callback, asyncState);
		}
		
		public PlacementResult EndPlaceVm(System.IAsyncResult result) {
			return base.Channel.EndPlaceVm(result);
		}
		
		/// <summary>
		/// Message form of FindRulesForVm; its response's returnval is an array of ClusterRuleInfo.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		FindRulesForVmResponse VimPortType.FindRulesForVm(FindRulesForVmRequest request) {
			return base.Channel.FindRulesForVm(request);
		}
		
		/// <summary>
		/// Packs only _this and vm into the request before the send.
		/// </summary>
		public ClusterRuleInfo[] FindRulesForVm(ManagedObjectReference _this, ManagedObjectReference vm) {
			FindRulesForVmRequest inValue = new FindRulesForVmRequest();
			inValue._this = _this;
			inValue.vm = vm;
			FindRulesForVmResponse retVal = ((VimPortType)(this)).FindRulesForVm(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginFindRulesForVm(FindRulesForVmRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginFindRulesForVm(request, callback, asyncState);
		}
		
		/// <summary>
		/// Asynchronous start that fills the same two request fields.
		/// </summary>
		public System.IAsyncResult BeginFindRulesForVm(ManagedObjectReference _this, ManagedObjectReference vm, System.AsyncCallback callback, object asyncState) {
			FindRulesForVmRequest inValue = new FindRulesForVmRequest();
			inValue._this = _this;
			inValue.vm = vm;
			return ((VimPortType)(this)).BeginFindRulesForVm(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		FindRulesForVmResponse VimPortType.EndFindRulesForVm(System.IAsyncResult result) {
			return base.Channel.EndFindRulesForVm(result);
		}
		
		/// <summary>
		/// Returns the ClusterRuleInfo array from the completed call.
		/// </summary>
		public ClusterRuleInfo[] EndFindRulesForVm(System.IAsyncResult result) {
			FindRulesForVmResponse retVal = ((VimPortType)(this)).EndFindRulesForVm(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Takes only the target reference and returns the ManagedObjectReference supplied by the
		/// channel.
		/// </summary>
		public ManagedObjectReference StampAllRulesWithUuid_Task(ManagedObjectReference _this) {
			return base.Channel.StampAllRulesWithUuid_Task(_this);
		}
		
		public System.IAsyncResult BeginStampAllRulesWithUuid_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginStampAllRulesWithUuid_Task(_this, callback, asyncState);
		}
		
		public ManagedObjectReference EndStampAllRulesWithUuid_Task(System.IAsyncResult result) {
			return base.Channel.EndStampAllRulesWithUuid_Task(result);
		}
		
		/// <summary>
		/// Direct call returning ClusterResourceUsageSummary.
		/// </summary>
		public ClusterResourceUsageSummary GetResourceUsage(ManagedObjectReference _this) {
			return base.Channel.GetResourceUsage(_this);
		}
		
		public System.IAsyncResult BeginGetResourceUsage(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetResourceUsage(_this, callback, asyncState);
		}
		
		public ClusterResourceUsageSummary EndGetResourceUsage(System.IAsyncResult result) {
			return base.Channel.EndGetResourceUsage(result);
		}
		
		/// <summary>
		/// Forwards cryptoMode as a plain string; no value is checked against any set of allowed
		/// modes here.
		/// </summary>
		public void SetCryptoMode(ManagedObjectReference _this, string cryptoMode) {
			base.Channel.SetCryptoMode(_this, cryptoMode);
		}
		
		public System.IAsyncResult BeginSetCryptoMode(ManagedObjectReference _this, string cryptoMode, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetCryptoMode(_this, cryptoMode, callback, asyncState);
		}
		
		public void EndSetCryptoMode(System.IAsyncResult result) {
			base.Channel.EndSetCryptoMode(result);
		}
		
		/// <summary>
		/// Uses the message form even though the only argument is _this.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetSystemVMsRestrictedDatastoresResponse VimPortType.GetSystemVMsRestrictedDatastores(GetSystemVMsRestrictedDatastoresRequest request) {
			return base.Channel.GetSystemVMsRestrictedDatastores(request);
		}
		
		/// <summary>
		/// With a single argument the call still goes through a request object, so the caller gets
		/// returnval, an array of references, rather than the response message.
		/// </summary>
		public ManagedObjectReference[] GetSystemVMsRestrictedDatastores(ManagedObjectReference _this) {
			GetSystemVMsRestrictedDatastoresRequest inValue = new GetSystemVMsRestrictedDatastoresRequest();
			inValue._this = _this;
			GetSystemVMsRestrictedDatastoresResponse retVal = ((VimPortType)(this)).GetSystemVMsRestrictedDatastores(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult VimPortType.BeginGetSystemVMsRestrictedDatastores(GetSystemVMsRestrictedDatastoresRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetSystemVMsRestrictedDatastores(request, callback, asyncState);
		}
		
		/// <summary>
		/// Asynchronous start that builds the same one-field request.
		/// </summary>
		public System.IAsyncResult BeginGetSystemVMsRestrictedDatastores(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			GetSystemVMsRestrictedDatastoresRequest inValue = new GetSystemVMsRestrictedDatastoresRequest();
			inValue._this = _this;
			return ((VimPortType)(this)).BeginGetSystemVMsRestrictedDatastores(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetSystemVMsRestrictedDatastoresResponse VimPortType.EndGetSystemVMsRestrictedDatastores(System.IAsyncResult result) {
			return base.Channel.EndGetSystemVMsRestrictedDatastores(result);
		}
		
		/// <summary>
		/// Returns the reference array taken from the completed response.
		/// </summary>
		public ManagedObjectReference[] EndGetSystemVMsRestrictedDatastores(System.IAsyncResult result) {
			GetSystemVMsRestrictedDatastoresResponse retVal = ((VimPortType)(this)).EndGetSystemVMsRestrictedDatastores(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Follows the same direct pattern as ReconfigureCluster_Task, but takes a
		/// ComputeResourceConfigSpec.
		/// </summary>
		public ManagedObjectReference ReconfigureComputeResource_Task(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify) {
			return base.Channel.ReconfigureComputeResource_Task(_this, spec, modify);
		}
		
		public System.IAsyncResult BeginReconfigureComputeResource_Task(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReconfigureComputeResource_Task(_this, spec, modify, callback, asyncState);
		}
		
		public ManagedObjectReference EndReconfigureComputeResource_Task(System.IAsyncResult result) {
			return base.Channel.EndReconfigureComputeResource_Task(result);
		}
		
		/// <summary>
		/// Sends the name, moType and two PrivilegePolicyDef values directly and returns the
		/// CustomFieldDef supplied by the channel.
		/// </summary>
		public CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy) {
			return base.Channel.AddCustomFieldDef(_this, name, moType, fieldDefPolicy, fieldPolicy);
		}
		
		public System.IAsyncResult BeginAddCustomFieldDef(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddCustomFieldDef(_this, name, moType, fieldDefPolicy, fieldPolicy, callback, asyncState);
		}
		
		public CustomFieldDef EndAddCustomFieldDef(System.IAsyncResult result) {
			return base.Channel.EndAddCustomFieldDef(result);
		}
		
		/// <summary>
		/// The int key goes to the service unchanged; there is no range check on the client.
		/// </summary>
		public void RemoveCustomFieldDef(ManagedObjectReference _this, int key) {
			base.Channel.RemoveCustomFieldDef(_this, key);
		}
		
		public System.IAsyncResult BeginRemoveCustomFieldDef(ManagedObjectReference _this, int key, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRemoveCustomFieldDef(_this, key, callback, asyncState);
		}
		
		public void EndRemoveCustomFieldDef(System.IAsyncResult result) {
			base.Channel.EndRemoveCustomFieldDef(result);
		}
		
		/// <summary>
		/// Passes the int key and the new name together in one call.
		/// </summary>
		public void RenameCustomFieldDef(ManagedObjectReference _this, int key, string name) {
			base.Channel.RenameCustomFieldDef(_this, key, name);
		}
		
		public System.IAsyncResult BeginRenameCustomFieldDef(ManagedObjectReference _this, int key, string name, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRenameCustomFieldDef(_this, key, name, callback, asyncState);
		}
		
		public void EndRenameCustomFieldDef(System.IAsyncResult result) {
			base.Channel.EndRenameCustomFieldDef(result);
		}
		
		/// <summary>
		/// Sets a value on an entity: the entity reference, int key and string value are forwarded
		/// in that order after _this.
		/// </summary>
		public void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value) {
			base.Channel.SetField(_this, entity, key, value);
		}
		
		public System.IAsyncResult BeginSetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetField(_this, entity, key, value, callback, asyncState);
		}
		
		public void EndSetField(System.IAsyncResult result) {
			base.Channel.EndSetField(result);
		}
		
		/// <summary>
		/// Returns the bool reported by the service for the given name.
		/// </summary>
		public bool DoesCustomizationSpecExist(ManagedObjectReference _this, string name) {
			return base.Channel.DoesCustomizationSpecExist(_this, name);
		}
		
		public System.IAsyncResult BeginDoesCustomizationSpecExist(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginDoesCustomizationSpecExist(_this, name, callback, asyncState);
		}
		
		public bool EndDoesCustomizationSpecExist(System.IAsyncResult result) {
			return base.Channel.EndDoesCustomizationSpecExist(result);
		}
		
		/// <summary>
		/// Returns the CustomizationSpecItem for name exactly as the channel supplies it.
		/// </summary>
		public CustomizationSpecItem GetCustomizationSpec(ManagedObjectReference _this, string name) {
			return base.Channel.GetCustomizationSpec(_this, name);
		}
		
		public System.IAsyncResult BeginGetCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetCustomizationSpec(_this, name, callback, asyncState);
		}
		
		public CustomizationSpecItem EndGetCustomizationSpec(System.IAsyncResult result) {
			return base.Channel.EndGetCustomizationSpec(result);
		}
		
		/// <summary>
		/// Sends a whole CustomizationSpecItem; no result is returned, so failure shows only as an
		/// exception.
		/// </summary>
		public void CreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
			base.Channel.CreateCustomizationSpec(_this, item);
		}
		
		public System.IAsyncResult BeginCreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginCreateCustomizationSpec(_this, item, callback, asyncState);
		}
		
		public void EndCreateCustomizationSpec(System.IAsyncResult result) {
			base.Channel.EndCreateCustomizationSpec(result);
		}
		
		/// <summary>
		/// Same arguments as CreateCustomizationSpec, but invokes a different operation on the
		/// channel.
		/// </summary>
		public void OverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
			base.Channel.OverwriteCustomizationSpec(_this, item);
		}
		
		public System.IAsyncResult BeginOverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginOverwriteCustomizationSpec(_this, item, callback, asyncState);
		}
		
		public void EndOverwriteCustomizationSpec(System.IAsyncResult result) {
			base.Channel.EndOverwriteCustomizationSpec(result);
		}
		
		/// <summary>
		/// Forwards the name and returns nothing.
		/// </summary>
		public void DeleteCustomizationSpec(ManagedObjectReference _this, string name) {
			base.Channel.DeleteCustomizationSpec(_this, name);
		}
		
		public System.IAsyncResult BeginDeleteCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginDeleteCustomizationSpec(_this, name, callback, asyncState);
		}
		
		public void EndDeleteCustomizationSpec(System.IAsyncResult result) {
			base.Channel.EndDeleteCustomizationSpec(result);
		}
		
		/// <summary>
		/// Passes two names, the existing name first and newName second; swapping them would change
		/// which name the service receives as which.
		/// </summary>
		public void DuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
			base.Channel.DuplicateCustomizationSpec(_this, name, newName);
		}
		
		public System.IAsyncResult BeginDuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginDuplicateCustomizationSpec(_this, name, newName, callback, asyncState);
		}
		
		public void EndDuplicateCustomizationSpec(System.IAsyncResult result) {
			base.Channel.EndDuplicateCustomizationSpec(result);
		}
		
		/// <summary>
		/// Same two-name order as DuplicateCustomizationSpec: name, then newName.
		/// </summary>
		public void RenameCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
			base.Channel.RenameCustomizationSpec(_this, name, newName);
		}
		
		public System.IAsyncResult BeginRenameCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRenameCustomizationSpec(_this, name, newName, callback, asyncState);
		}
		
		public void EndRenameCustomizationSpec(System.IAsyncResult result) {
			base.Channel.EndRenameCustomizationSpec(result);
		}
		
		/// <summary>
		/// Sends the item and returns the string produced by the channel call.
		/// </summary>
		public string CustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item) {
			return base.Channel.CustomizationSpecItemToXml(_this, item);
		}
		
		/// <summary>
		/// Asynchronous start for CustomizationSpecItemToXml; the item, callback and asyncState go
		/// to the channel unchanged.
		/// </summary>
		public System.IAsyncResult BeginCustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginCustomizationSpecItemToXml(_this, item, callback, asyncState);
		}
	}
}
