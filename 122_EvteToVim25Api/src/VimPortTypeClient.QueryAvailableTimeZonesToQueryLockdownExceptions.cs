#pragma warning disable 1591

namespace EvteTo.Vim25Api
{
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType
    {
        /// <summary>
        /// Explicit interface member, so it can be called only through a VimPortType reference.
        /// EditorBrowsable Advanced keeps it out of default completion lists, which leaves the flat
        /// overload below as the visible entry point for this query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableTimeZonesResponse VimPortType.QueryAvailableTimeZones(QueryAvailableTimeZonesRequest request)
        {
            // Sends the whole request message over the ClientBase channel and hands the response
            // message back without reading it. Unwrapping is left to the public overload.
            return base.Channel.QueryAvailableTimeZones(request);
        }
        
        /// <summary>
        /// Flat form of the time zone query: the caller supplies only the target reference and gets
        /// back the array carried inside the response message.
        /// </summary>
        public HostDateTimeSystemTimeZone[] QueryAvailableTimeZones(ManagedObjectReference _this)
        {
            // Wrapping the single argument in a request object matches the message-shaped
            // signature of the explicit member, which is the only member here that reaches Channel
            // for this operation.
            QueryAvailableTimeZonesRequest inValue = new QueryAvailableTimeZonesRequest();
            inValue._this = _this;
            // The cast is required because an explicit interface implementation has no name on the
            // class itself. Only an interface-typed call resolves to the member above; a plain
            // call would find no overload that takes the request type.
            QueryAvailableTimeZonesResponse retVal = ((VimPortType)(this)).QueryAvailableTimeZones(inValue);
            // returnval is handed back as received, with no copy and no null check. An empty or
            // absent list reaches the caller exactly as the channel deserialized it.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts the time zone query asynchronously. The returned IAsyncResult is the token that
        /// EndQueryAvailableTimeZones needs later to collect the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAvailableTimeZones(QueryAvailableTimeZonesRequest request, System.AsyncCallback callback, object asyncState)
        {
            // callback and asyncState pass through untouched, so the callback receives the
            // channel's IAsyncResult and can read asyncState from its AsyncState property.
            return base.Channel.BeginQueryAvailableTimeZones(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload, so both paths send an identical
        /// message for a given reference. Edit both if the request fields ever change.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailableTimeZones(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            QueryAvailableTimeZonesRequest inValue = new QueryAvailableTimeZonesRequest();
            inValue._this = _this;
            // Returns without waiting. Completion is signalled through callback, and the result
            // must still be collected with EndQueryAvailableTimeZones on the returned
            // IAsyncResult.
            return ((VimPortType)(this)).BeginQueryAvailableTimeZones(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginQueryAvailableTimeZones. The result passed in has to be
        /// the object that Begin call returned, not one from another operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableTimeZonesResponse VimPortType.EndQueryAvailableTimeZones(System.IAsyncResult result)
        {
            // In the Begin/End pattern, End waits for completion if needed and is where the
            // operation's outcome, including an error, is observed.
            return base.Channel.EndQueryAvailableTimeZones(result);
        }
        
        /// <summary>
        /// Public End overload that mirrors the synchronous flat overload: it finishes the call and
        /// returns the unwrapped HostDateTimeSystemTimeZone array.
        /// </summary>
        public HostDateTimeSystemTimeZone[] EndQueryAvailableTimeZones(System.IAsyncResult result)
        {
            // Goes through the interface cast for the same reason as the synchronous overload,
            // then reads returnval without any further checks.
            QueryAvailableTimeZonesResponse retVal = ((VimPortType)(this)).EndQueryAvailableTimeZones(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// QueryDateTime is not message-wrapped. The reference goes straight to the channel, and a
        /// DateTime comes back with no response object to unwrap.
        /// </summary>
        public System.DateTime QueryDateTime(ManagedObjectReference _this)
        {
            return base.Channel.QueryDateTime(_this);
        }
        
        /// <summary>
        /// Begin half of QueryDateTime. Pair it with EndQueryDateTime on the returned IAsyncResult
        /// to obtain the value.
        /// </summary>
        public System.IAsyncResult BeginQueryDateTime(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryDateTime(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the DateTime from a BeginQueryDateTime call. Nothing in this class converts its
        /// Kind or shifts it between time zones.
        /// </summary>
        public System.DateTime EndQueryDateTime(System.IAsyncResult result)
        {
            return base.Channel.EndQueryDateTime(result);
        }
        
        /// <summary>
        /// Sends dateTime exactly as given. Any conversion to a particular clock or DateTimeKind
        /// has to happen before this call, because this method does none.
        /// </summary>
        public void UpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime)
        {
            base.Channel.UpdateDateTime(_this, dateTime);
        }
        
        /// <summary>
        /// The asynchronous UpdateDateTime carries no result value. EndUpdateDateTime is still
        /// needed to wait for completion and to observe an error.
        /// </summary>
        public System.IAsyncResult BeginUpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateDateTime(_this, dateTime, callback, asyncState);
        }
        
        public void EndUpdateDateTime(System.IAsyncResult result)
        {
            base.Channel.EndUpdateDateTime(result);
        }
        
        /// <summary>
        /// RefreshDateTimeSystem takes only the reference and returns nothing. Its synchronous form
        /// and its Begin/End pair are plain pass-throughs with no request object.
        /// </summary>
        public void RefreshDateTimeSystem(ManagedObjectReference _this)
        {
            base.Channel.RefreshDateTimeSystem(_this);
        }
        
        public System.IAsyncResult BeginRefreshDateTimeSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRefreshDateTimeSystem(_this, callback, asyncState);
        }
        
        public void EndRefreshDateTimeSystem(System.IAsyncResult result)
        {
            base.Channel.EndRefreshDateTimeSystem(result);
        }
        
        /// <summary>
        /// Returns the HostDateTimeSystemServiceTestResult from the channel directly; no response
        /// wrapper sits between the channel and the caller here.
        /// </summary>
        public HostDateTimeSystemServiceTestResult TestTimeService(ManagedObjectReference _this)
        {
            return base.Channel.TestTimeService(_this);
        }
        
        /// <summary>
        /// Begin half of TestTimeService. The test result is only available from
        /// EndTestTimeService, not from the IAsyncResult itself.
        /// </summary>
        public System.IAsyncResult BeginTestTimeService(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTestTimeService(_this, callback, asyncState);
        }
        
        public HostDateTimeSystemServiceTestResult EndTestTimeService(System.IAsyncResult result)
        {
            return base.Channel.EndTestTimeService(result);
        }
        
        /// <summary>
        /// The diagnostic partition list follows the wrapped shape: this explicit member carries
        /// the request message, and the public overload below exposes the plain array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailablePartitionResponse VimPortType.QueryAvailablePartition(QueryAvailablePartitionRequest request)
        {
            return base.Channel.QueryAvailablePartition(request);
        }
        
        /// <summary>
        /// Example trace: QueryAvailablePartition(r) creates a QueryAvailablePartitionRequest with
        /// _this set to r, sends it through the explicit member, and returns that response's
        /// returnval as a HostDiagnosticPartition array.
        /// </summary>
        public HostDiagnosticPartition[] QueryAvailablePartition(ManagedObjectReference _this)
        {
            QueryAvailablePartitionRequest inValue = new QueryAvailablePartitionRequest();
            inValue._this = _this;
            QueryAvailablePartitionResponse retVal = ((VimPortType)(this)).QueryAvailablePartition(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous start for the wrapped partition query, reachable only through a VimPortType
        /// reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAvailablePartition(QueryAvailablePartitionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryAvailablePartition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request the same way as the synchronous overload, then starts the call through
        /// the interface cast.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailablePartition(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            QueryAvailablePartitionRequest inValue = new QueryAvailablePartitionRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryAvailablePartition(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginQueryAvailablePartition and returns the whole response message; the
        /// public End overload strips it down to returnval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailablePartitionResponse VimPortType.EndQueryAvailablePartition(System.IAsyncResult result)
        {
            return base.Channel.EndQueryAvailablePartition(result);
        }
        
        /// <summary>
        /// Returns the partition array from an asynchronous query. Pass the IAsyncResult from
        /// BeginQueryAvailablePartition.
        /// </summary>
        public HostDiagnosticPartition[] EndQueryAvailablePartition(System.IAsyncResult result)
        {
            QueryAvailablePartitionResponse retVal = ((VimPortType)(this)).EndQueryAvailablePartition(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// SelectActivePartition forwards partition as given. Nothing here checks that it came from
        /// QueryAvailablePartition or that it matches _this.
        /// </summary>
        public void SelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition)
        {
            base.Channel.SelectActivePartition(_this, partition);
        }
        
        public System.IAsyncResult BeginSelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSelectActivePartition(_this, partition, callback, asyncState);
        }
        
        public void EndSelectActivePartition(System.IAsyncResult result)
        {
            base.Channel.EndSelectActivePartition(result);
        }
        
        /// <summary>
        /// Message-shaped query whose request carries three fields rather than the single reference
        /// used by the other wrapped queries in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPartitionCreateOptionsResponse VimPortType.QueryPartitionCreateOptions(QueryPartitionCreateOptionsRequest request)
        {
            return base.Channel.QueryPartitionCreateOptions(request);
        }
        
        /// <summary>
        /// Example trace: QueryPartitionCreateOptions(r, s, d) sets _this to r, storageType to s
        /// and diagnosticType to d, then returns the returnval of the response as an array of
        /// create options.
        /// </summary>
        public HostDiagnosticPartitionCreateOption[] QueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType)
        {
            QueryPartitionCreateOptionsRequest inValue = new QueryPartitionCreateOptionsRequest();
            inValue._this = _this;
            // storageType and diagnosticType are copied into the request as given, null included,
            // because this method does no validation of its own.
            inValue.storageType = storageType;
            inValue.diagnosticType = diagnosticType;
            QueryPartitionCreateOptionsResponse retVal = ((VimPortType)(this)).QueryPartitionCreateOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPartitionCreateOptions(QueryPartitionCreateOptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryPartitionCreateOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request exactly like the synchronous overload, so the two paths send the same
        /// message for the same arguments. Keep them in step when editing either one.
        /// </summary>
        public System.IAsyncResult BeginQueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType, System.AsyncCallback callback, object asyncState)
        {
            QueryPartitionCreateOptionsRequest inValue = new QueryPartitionCreateOptionsRequest();
            inValue._this = _this;
            inValue.storageType = storageType;
            inValue.diagnosticType = diagnosticType;
            return ((VimPortType)(this)).BeginQueryPartitionCreateOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginQueryPartitionCreateOptions and returns the full response, which the
        /// public End overload unwraps.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPartitionCreateOptionsResponse VimPortType.EndQueryPartitionCreateOptions(System.IAsyncResult result)
        {
            return base.Channel.EndQueryPartitionCreateOptions(result);
        }
        
        /// <summary>
        /// Returns the create options from an asynchronous query, read from returnval with no null
        /// check.
        /// </summary>
        public HostDiagnosticPartitionCreateOption[] EndQueryPartitionCreateOptions(System.IAsyncResult result)
        {
            QueryPartitionCreateOptionsResponse retVal = ((VimPortType)(this)).EndQueryPartitionCreateOptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike QueryPartitionCreateOptions, this is not wrapped: diskUuid and diagnosticType go
        /// to the channel as separate arguments, and the description object comes back directly.
        /// </summary>
        public HostDiagnosticPartitionCreateDescription QueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType)
        {
            return base.Channel.QueryPartitionCreateDesc(_this, diskUuid, diagnosticType);
        }
        
        public System.IAsyncResult BeginQueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryPartitionCreateDesc(_this, diskUuid, diagnosticType, callback, asyncState);
        }
        
        public HostDiagnosticPartitionCreateDescription EndQueryPartitionCreateDesc(System.IAsyncResult result)
        {
            return base.Channel.EndQueryPartitionCreateDesc(result);
        }
        
        /// <summary>
        /// CreateDiagnosticPartition sends spec unchanged and returns nothing. Any relation to
        /// QueryPartitionCreateDesc output is left to the caller.
        /// </summary>
        public void CreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec)
        {
            base.Channel.CreateDiagnosticPartition(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous CreateDiagnosticPartition. It completes only through
        /// EndCreateDiagnosticPartition, which returns no value.
        /// </summary>
        public System.IAsyncResult BeginCreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateDiagnosticPartition(_this, spec, callback, asyncState);
        }
        
        public void EndCreateDiagnosticPartition(System.IAsyncResult result)
        {
            base.Channel.EndCreateDiagnosticPartition(result);
        }
        
        /// <summary>
        /// Passes configInfo to the channel as is and returns nothing; there is no local copy or
        /// check of the configuration.
        /// </summary>
        public void EsxAgentHostManagerUpdateConfig(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo)
        {
            base.Channel.EsxAgentHostManagerUpdateConfig(_this, configInfo);
        }
        
        public System.IAsyncResult BeginEsxAgentHostManagerUpdateConfig(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEsxAgentHostManagerUpdateConfig(_this, configInfo, callback, asyncState);
        }
        
        public void EndEsxAgentHostManagerUpdateConfig(System.IAsyncResult result)
        {
            base.Channel.EndEsxAgentHostManagerUpdateConfig(result);
        }
        
        /// <summary>
        /// The firewall operations from here on each take the target reference first and forward
        /// their remaining arguments in the same order to Channel.
        /// </summary>
        public void UpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy)
        {
            base.Channel.UpdateDefaultPolicy(_this, defaultPolicy);
        }
        
        public System.IAsyncResult BeginUpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateDefaultPolicy(_this, defaultPolicy, callback, asyncState);
        }
        
        public void EndUpdateDefaultPolicy(System.IAsyncResult result)
        {
            base.Channel.EndUpdateDefaultPolicy(result);
        }
        
        /// <summary>
        /// id is forwarded as given, with no lookup or check in this class. EnableRuleset and
        /// DisableRuleset differ only in the channel method they call.
        /// </summary>
        public void EnableRuleset(ManagedObjectReference _this, string id)
        {
            base.Channel.EnableRuleset(_this, id);
        }
        
        public System.IAsyncResult BeginEnableRuleset(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnableRuleset(_this, id, callback, asyncState);
        }
        
        public void EndEnableRuleset(System.IAsyncResult result)
        {
            base.Channel.EndEnableRuleset(result);
        }
        
        public void DisableRuleset(ManagedObjectReference _this, string id)
        {
            base.Channel.DisableRuleset(_this, id);
        }
        
        public System.IAsyncResult BeginDisableRuleset(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDisableRuleset(_this, id, callback, asyncState);
        }
        
        public void EndDisableRuleset(System.IAsyncResult result)
        {
            base.Channel.EndDisableRuleset(result);
        }
        
        /// <summary>
        /// UpdateRuleset forwards both the ruleset id and its spec. The argument order matches the
        /// channel signature, so reordering the parameters here changes what is sent.
        /// </summary>
        public void UpdateRuleset(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec)
        {
            base.Channel.UpdateRuleset(_this, id, spec);
        }
        
        public System.IAsyncResult BeginUpdateRuleset(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateRuleset(_this, id, spec, callback, asyncState);
        }
        
        public void EndUpdateRuleset(System.IAsyncResult result)
        {
            base.Channel.EndUpdateRuleset(result);
        }
        
        /// <summary>
        /// RefreshFirewall is a void pass-through; its asynchronous pair below needs
        /// EndRefreshFirewall to finish.
        /// </summary>
        public void RefreshFirewall(ManagedObjectReference _this)
        {
            base.Channel.RefreshFirewall(_this);
        }
        
        public System.IAsyncResult BeginRefreshFirewall(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRefreshFirewall(_this, callback, asyncState);
        }
        
        public void EndRefreshFirewall(System.IAsyncResult result)
        {
            base.Channel.EndRefreshFirewall(result);
        }
        
        /// <summary>
        /// ResetFirmwareToFactoryDefaults is a plain void forward. The synchronous form returns
        /// only once the channel call returns, with no extra confirmation step in this class.
        /// </summary>
        public void ResetFirmwareToFactoryDefaults(ManagedObjectReference _this)
        {
            base.Channel.ResetFirmwareToFactoryDefaults(_this);
        }
        
        public System.IAsyncResult BeginResetFirmwareToFactoryDefaults(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetFirmwareToFactoryDefaults(_this, callback, asyncState);
        }
        
        public void EndResetFirmwareToFactoryDefaults(System.IAsyncResult result)
        {
            base.Channel.EndResetFirmwareToFactoryDefaults(result);
        }
        
        /// <summary>
        /// Returns the string the server sends without parsing it. The Begin/End pair below
        /// delivers the same string asynchronously.
        /// </summary>
        public string BackupFirmwareConfiguration(ManagedObjectReference _this)
        {
            return base.Channel.BackupFirmwareConfiguration(_this);
        }
        
        public System.IAsyncResult BeginBackupFirmwareConfiguration(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBackupFirmwareConfiguration(_this, callback, asyncState);
        }
        
        public string EndBackupFirmwareConfiguration(System.IAsyncResult result)
        {
            return base.Channel.EndBackupFirmwareConfiguration(result);
        }
        
        /// <summary>
        /// The returned string is passed back as received. Building or opening anything from it is
        /// left to the caller.
        /// </summary>
        public string QueryFirmwareConfigUploadURL(ManagedObjectReference _this)
        {
            return base.Channel.QueryFirmwareConfigUploadURL(_this);
        }
        
        public System.IAsyncResult BeginQueryFirmwareConfigUploadURL(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryFirmwareConfigUploadURL(_this, callback, asyncState);
        }
        
        public string EndQueryFirmwareConfigUploadURL(System.IAsyncResult result)
        {
            return base.Channel.EndQueryFirmwareConfigUploadURL(result);
        }
        
        /// <summary>
        /// force travels as a plain bool. The method adds no confirmation or guard of its own
        /// before forwarding.
        /// </summary>
        public void RestoreFirmwareConfiguration(ManagedObjectReference _this, bool force)
        {
            base.Channel.RestoreFirmwareConfiguration(_this, force);
        }
        
        /// <summary>
        /// Asynchronous RestoreFirmwareConfiguration with the same force flag;
        /// EndRestoreFirmwareConfiguration completes it.
        /// </summary>
        public System.IAsyncResult BeginRestoreFirmwareConfiguration(ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRestoreFirmwareConfiguration(_this, force, callback, asyncState);
        }
        
        public void EndRestoreFirmwareConfiguration(System.IAsyncResult result)
        {
            base.Channel.EndRestoreFirmwareConfiguration(result);
        }
        
        /// <summary>
        /// The vGPU queries use the wrapped shape again: this explicit member carries the request
        /// message, and the public overload unwraps the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVgpuDeviceInfoResponse VimPortType.RetrieveVgpuDeviceInfo(RetrieveVgpuDeviceInfoRequest request)
        {
            return base.Channel.RetrieveVgpuDeviceInfo(request);
        }
        
        /// <summary>
        /// Example trace: RetrieveVgpuDeviceInfo(r) builds a request with _this set to r, calls the
        /// explicit member, and returns returnval as a VirtualMachineVgpuDeviceInfo array.
        /// </summary>
        public VirtualMachineVgpuDeviceInfo[] RetrieveVgpuDeviceInfo(ManagedObjectReference _this)
        {
            RetrieveVgpuDeviceInfoRequest inValue = new RetrieveVgpuDeviceInfoRequest();
            inValue._this = _this;
            RetrieveVgpuDeviceInfoResponse retVal = ((VimPortType)(this)).RetrieveVgpuDeviceInfo(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveVgpuDeviceInfo(RetrieveVgpuDeviceInfoRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRetrieveVgpuDeviceInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the device info query; the matching EndRetrieveVgpuDeviceInfo
        /// returns the unwrapped array.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVgpuDeviceInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            RetrieveVgpuDeviceInfoRequest inValue = new RetrieveVgpuDeviceInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginRetrieveVgpuDeviceInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVgpuDeviceInfoResponse VimPortType.EndRetrieveVgpuDeviceInfo(System.IAsyncResult result)
        {
            return base.Channel.EndRetrieveVgpuDeviceInfo(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous device info query and unwraps returnval with no copy or null
        /// check.
        /// </summary>
        public VirtualMachineVgpuDeviceInfo[] EndRetrieveVgpuDeviceInfo(System.IAsyncResult result)
        {
            RetrieveVgpuDeviceInfoResponse retVal = ((VimPortType)(this)).EndRetrieveVgpuDeviceInfo(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Profile info query with the same shape as the device info query above, but with its own
        /// request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVgpuProfileInfoResponse VimPortType.RetrieveVgpuProfileInfo(RetrieveVgpuProfileInfoRequest request)
        {
            return base.Channel.RetrieveVgpuProfileInfo(request);
        }
        
        /// <summary>
        /// Builds a RetrieveVgpuProfileInfoRequest from _this and returns the
        /// VirtualMachineVgpuProfileInfo array carried in the response.
        /// </summary>
        public VirtualMachineVgpuProfileInfo[] RetrieveVgpuProfileInfo(ManagedObjectReference _this)
        {
            RetrieveVgpuProfileInfoRequest inValue = new RetrieveVgpuProfileInfoRequest();
            inValue._this = _this;
            RetrieveVgpuProfileInfoResponse retVal = ((VimPortType)(this)).RetrieveVgpuProfileInfo(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveVgpuProfileInfo(RetrieveVgpuProfileInfoRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRetrieveVgpuProfileInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the profile query; the IAsyncResult goes to
        /// EndRetrieveVgpuProfileInfo.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVgpuProfileInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            RetrieveVgpuProfileInfoRequest inValue = new RetrieveVgpuProfileInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginRetrieveVgpuProfileInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVgpuProfileInfoResponse VimPortType.EndRetrieveVgpuProfileInfo(System.IAsyncResult result)
        {
            return base.Channel.EndRetrieveVgpuProfileInfo(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous profile query and returns returnval as received.
        /// </summary>
        public VirtualMachineVgpuProfileInfo[] EndRetrieveVgpuProfileInfo(System.IAsyncResult result)
        {
            RetrieveVgpuProfileInfoResponse retVal = ((VimPortType)(this)).EndRetrieveVgpuProfileInfo(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// RefreshGraphicsManager takes only the reference and returns nothing; its Begin/End pair
        /// is a direct pass-through.
        /// </summary>
        public void RefreshGraphicsManager(ManagedObjectReference _this)
        {
            base.Channel.RefreshGraphicsManager(_this);
        }
        
        public System.IAsyncResult BeginRefreshGraphicsManager(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRefreshGraphicsManager(_this, callback, asyncState);
        }
        
        public void EndRefreshGraphicsManager(System.IAsyncResult result)
        {
            base.Channel.EndRefreshGraphicsManager(result);
        }
        
        /// <summary>
        /// Returns the bool from the channel directly. The Begin/End pair below yields the same
        /// value asynchronously.
        /// </summary>
        public bool IsSharedGraphicsActive(ManagedObjectReference _this)
        {
            return base.Channel.IsSharedGraphicsActive(_this);
        }
        
        public System.IAsyncResult BeginIsSharedGraphicsActive(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginIsSharedGraphicsActive(_this, callback, asyncState);
        }
        
        public bool EndIsSharedGraphicsActive(System.IAsyncResult result)
        {
            return base.Channel.EndIsSharedGraphicsActive(result);
        }
        
        /// <summary>
        /// UpdateGraphicsConfig sends config unchanged. There is no local check that it was read
        /// from the same target reference.
        /// </summary>
        public void UpdateGraphicsConfig(ManagedObjectReference _this, HostGraphicsConfig config)
        {
            base.Channel.UpdateGraphicsConfig(_this, config);
        }
        
        public System.IAsyncResult BeginUpdateGraphicsConfig(ManagedObjectReference _this, HostGraphicsConfig config, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateGraphicsConfig(_this, config, callback, asyncState);
        }
        
        public void EndUpdateGraphicsConfig(System.IAsyncResult result)
        {
            base.Channel.EndUpdateGraphicsConfig(result);
        }
        
        /// <summary>
        /// Health status refresh and reset are void pass-throughs, each with a Begin/End pair that
        /// needs End called to finish.
        /// </summary>
        public void RefreshHealthStatusSystem(ManagedObjectReference _this)
        {
            base.Channel.RefreshHealthStatusSystem(_this);
        }
        
        public System.IAsyncResult BeginRefreshHealthStatusSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRefreshHealthStatusSystem(_this, callback, asyncState);
        }
        
        public void EndRefreshHealthStatusSystem(System.IAsyncResult result)
        {
            base.Channel.EndRefreshHealthStatusSystem(result);
        }
        
        public void ResetSystemHealthInfo(ManagedObjectReference _this)
        {
            base.Channel.ResetSystemHealthInfo(_this);
        }
        
        public System.IAsyncResult BeginResetSystemHealthInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetSystemHealthInfo(_this, callback, asyncState);
        }
        
        public void EndResetSystemHealthInfo(System.IAsyncResult result)
        {
            base.Channel.EndResetSystemHealthInfo(result);
        }
        
        /// <summary>
        /// ClearSystemEventLog and FetchSystemEventLog are separate calls, and nothing in this
        /// class orders them relative to each other.
        /// </summary>
        public void ClearSystemEventLog(ManagedObjectReference _this)
        {
            base.Channel.ClearSystemEventLog(_this);
        }
        
        public System.IAsyncResult BeginClearSystemEventLog(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginClearSystemEventLog(_this, callback, asyncState);
        }
        
        public void EndClearSystemEventLog(System.IAsyncResult result)
        {
            base.Channel.EndClearSystemEventLog(result);
        }
        
        /// <summary>
        /// The event log fetch uses the wrapped shape, so the entries arrive inside a
        /// FetchSystemEventLogResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchSystemEventLogResponse VimPortType.FetchSystemEventLog(FetchSystemEventLogRequest request)
        {
            return base.Channel.FetchSystemEventLog(request);
        }
        
        /// <summary>
        /// Example trace: FetchSystemEventLog(r) builds a request with _this set to r and returns
        /// the response's returnval as a SystemEventInfo array, unchanged.
        /// </summary>
        public SystemEventInfo[] FetchSystemEventLog(ManagedObjectReference _this)
        {
            FetchSystemEventLogRequest inValue = new FetchSystemEventLogRequest();
            inValue._this = _this;
            FetchSystemEventLogResponse retVal = ((VimPortType)(this)).FetchSystemEventLog(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFetchSystemEventLog(FetchSystemEventLogRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginFetchSystemEventLog(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the event log fetch, built the same way as the synchronous
        /// overload.
        /// </summary>
        public System.IAsyncResult BeginFetchSystemEventLog(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            FetchSystemEventLogRequest inValue = new FetchSystemEventLogRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginFetchSystemEventLog(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchSystemEventLogResponse VimPortType.EndFetchSystemEventLog(System.IAsyncResult result)
        {
            return base.Channel.EndFetchSystemEventLog(result);
        }
        
        /// <summary>
        /// Returns the event entries from an asynchronous fetch, read from returnval with no null
        /// check.
        /// </summary>
        public SystemEventInfo[] EndFetchSystemEventLog(System.IAsyncResult result)
        {
            FetchSystemEventLogResponse retVal = ((VimPortType)(this)).EndFetchSystemEventLog(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Access control entries use the wrapped shape: an explicit member for the message and a
        /// public overload for the plain array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostAccessControlEntriesResponse VimPortType.RetrieveHostAccessControlEntries(RetrieveHostAccessControlEntriesRequest request)
        {
            return base.Channel.RetrieveHostAccessControlEntries(request);
        }
        
        /// <summary>
        /// Builds the request from _this and returns the HostAccessControlEntry array carried in
        /// the response.
        /// </summary>
        public HostAccessControlEntry[] RetrieveHostAccessControlEntries(ManagedObjectReference _this)
        {
            RetrieveHostAccessControlEntriesRequest inValue = new RetrieveHostAccessControlEntriesRequest();
            inValue._this = _this;
            RetrieveHostAccessControlEntriesResponse retVal = ((VimPortType)(this)).RetrieveHostAccessControlEntries(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveHostAccessControlEntries(RetrieveHostAccessControlEntriesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRetrieveHostAccessControlEntries(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the access control query; collect the result with
        /// EndRetrieveHostAccessControlEntries.
        /// </summary>
        public System.IAsyncResult BeginRetrieveHostAccessControlEntries(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            RetrieveHostAccessControlEntriesRequest inValue = new RetrieveHostAccessControlEntriesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginRetrieveHostAccessControlEntries(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostAccessControlEntriesResponse VimPortType.EndRetrieveHostAccessControlEntries(System.IAsyncResult result)
        {
            return base.Channel.EndRetrieveHostAccessControlEntries(result);
        }
        
        public HostAccessControlEntry[] EndRetrieveHostAccessControlEntries(System.IAsyncResult result)
        {
            RetrieveHostAccessControlEntriesResponse retVal = ((VimPortType)(this)).EndRetrieveHostAccessControlEntries(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// ChangeAccessMode sends principal, isGroup and accessMode in that order. isGroup is only
        /// a flag passed through, and principal is not looked up here.
        /// </summary>
        public void ChangeAccessMode(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode)
        {
            base.Channel.ChangeAccessMode(_this, principal, isGroup, accessMode);
        }
        
        public System.IAsyncResult BeginChangeAccessMode(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginChangeAccessMode(_this, principal, isGroup, accessMode, callback, asyncState);
        }
        
        public void EndChangeAccessMode(System.IAsyncResult result)
        {
            base.Channel.EndChangeAccessMode(result);
        }
        
        /// <summary>
        /// The system user query follows the wrapped shape and yields a plain string array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySystemUsersResponse VimPortType.QuerySystemUsers(QuerySystemUsersRequest request)
        {
            return base.Channel.QuerySystemUsers(request);
        }
        
        /// <summary>
        /// Builds a QuerySystemUsersRequest from _this and returns returnval as received.
        /// </summary>
        public string[] QuerySystemUsers(ManagedObjectReference _this)
        {
            QuerySystemUsersRequest inValue = new QuerySystemUsersRequest();
            inValue._this = _this;
            QuerySystemUsersResponse retVal = ((VimPortType)(this)).QuerySystemUsers(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQuerySystemUsers(QuerySystemUsersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQuerySystemUsers(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the system user query, with the request built the same way as the
        /// synchronous overload.
        /// </summary>
        public System.IAsyncResult BeginQuerySystemUsers(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            QuerySystemUsersRequest inValue = new QuerySystemUsersRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQuerySystemUsers(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySystemUsersResponse VimPortType.EndQuerySystemUsers(System.IAsyncResult result)
        {
            return base.Channel.EndQuerySystemUsers(result);
        }
        
        public string[] EndQuerySystemUsers(System.IAsyncResult result)
        {
            QuerySystemUsersResponse retVal = ((VimPortType)(this)).EndQuerySystemUsers(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// UpdateSystemUsers is wrapped even though the public overloads return nothing. The
        /// explicit members still carry an UpdateSystemUsersResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSystemUsersResponse VimPortType.UpdateSystemUsers(UpdateSystemUsersRequest request)
        {
            return base.Channel.UpdateSystemUsers(request);
        }
        
        /// <summary>
        /// Void overload of a wrapped operation: it builds the request from _this and users, then
        /// drops the response that the explicit member returns, since nothing is read from it.
        /// </summary>
        public void UpdateSystemUsers(ManagedObjectReference _this, string[] users)
        {
            UpdateSystemUsersRequest inValue = new UpdateSystemUsersRequest();
            inValue._this = _this;
            // The users array is assigned, not copied, so the request holds a reference to the
            // caller's array.
            inValue.users = users;
            ((VimPortType)(this)).UpdateSystemUsers(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateSystemUsers(UpdateSystemUsersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateSystemUsers(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request the same way as the synchronous overload, then starts the update
        /// through the interface cast.
        /// </summary>
        public System.IAsyncResult BeginUpdateSystemUsers(ManagedObjectReference _this, string[] users, System.AsyncCallback callback, object asyncState)
        {
            UpdateSystemUsersRequest inValue = new UpdateSystemUsersRequest();
            inValue._this = _this;
            inValue.users = users;
            return ((VimPortType)(this)).BeginUpdateSystemUsers(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSystemUsersResponse VimPortType.EndUpdateSystemUsers(System.IAsyncResult result)
        {
            return base.Channel.EndUpdateSystemUsers(result);
        }
        
        /// <summary>
        /// Calls the explicit End member only to complete the operation; the
        /// UpdateSystemUsersResponse it returns is discarded.
        /// </summary>
        public void EndUpdateSystemUsers(System.IAsyncResult result)
        {
            ((VimPortType)(this)).EndUpdateSystemUsers(result);
        }
        
        /// <summary>
        /// The lockdown exception query uses the wrapped shape, returning its strings inside a
        /// QueryLockdownExceptionsResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryLockdownExceptionsResponse VimPortType.QueryLockdownExceptions(QueryLockdownExceptionsRequest request)
        {
            return base.Channel.QueryLockdownExceptions(request);
        }
        
        /// <summary>
        /// Example trace: QueryLockdownExceptions(r) builds a request with _this set to r and
        /// returns returnval as a string array, with no copy or null check.
        /// </summary>
        public string[] QueryLockdownExceptions(ManagedObjectReference _this)
        {
            QueryLockdownExceptionsRequest inValue = new QueryLockdownExceptionsRequest();
            inValue._this = _this;
            QueryLockdownExceptionsResponse retVal = ((VimPortType)(this)).QueryLockdownExceptions(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Begin half of the wrapped lockdown exception query. It takes a prebuilt request and can
        /// be reached only through a VimPortType reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryLockdownExceptions(QueryLockdownExceptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryLockdownExceptions(request, callback, asyncState);
        }
    }
}
#pragma warning restore 1591
