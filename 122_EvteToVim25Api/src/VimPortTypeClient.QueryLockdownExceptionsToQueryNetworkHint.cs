/*
 * Exposes a batch of remote host-management operations on a WCF client proxy: lockdown exceptions,
 * image acceptance, software packages, iSCSI NIC binding, kernel modules, local accounts, memory
 * reservations and networking. Every call ends at base.Channel, and most operations appear both as
 * a blocking method and as a Begin/End asynchronous pair. Two contract shapes are used. In the
 * wrapped shape, an explicit VimPortType member passes a request message to the channel and
 * returns the whole response, while public overloads build that message from plain arguments and
 * unwrap returnval. In the unwrapped shape, arguments go straight to the channel. The IAsyncResult
 * from each Begin call must be passed to the matching End call.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Starts the lockdown-exceptions query asynchronously by packing the target reference into
        /// a new request message. The message goes to the interface's message-based Begin overload,
        /// and the returned IAsyncResult must later be given to EndQueryLockdownExceptions.
        /// </summary>
        public System.IAsyncResult BeginQueryLockdownExceptions(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryLockdownExceptionsRequest inValue = new EvteTo.Vim25Api.QueryLockdownExceptionsRequest();
			inValue._this = _this;
			// The cast is needed because the message-based overload is an explicit interface
			// member, reachable only through a VimPortType reference. The callback and asyncState
			// pass through unchanged, so the callback sees the caller's own state object.
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryLockdownExceptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this message-level member from IntelliSense by default.
        /// It only hands the IAsyncResult to the channel and returns the whole response wrapper,
        /// leaving the unwrapping to the public End below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryLockdownExceptionsResponse EvteTo.Vim25Api.VimPortType.EndQueryLockdownExceptions(System.IAsyncResult result) {
            return base.Channel.EndQueryLockdownExceptions(result);
        }
        
        /// <summary>
        /// Public completion for the lockdown-exceptions query. It has the same parameter list as
        /// the explicit member above, so the cast is what selects the wrapper-returning version.
        /// Calling EndQueryLockdownExceptions(result) on this directly would resolve back to this
        /// very method and recurse without end. The string array is read from the response's
        /// returnval field.
        /// </summary>
        public string[] EndQueryLockdownExceptions(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryLockdownExceptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryLockdownExceptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level blocking update that passes the request wrapper to the channel and returns
        /// the response wrapper. The public overload below does not look at that wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateLockdownExceptionsResponse EvteTo.Vim25Api.VimPortType.UpdateLockdownExceptions(EvteTo.Vim25Api.UpdateLockdownExceptionsRequest request) {
            return base.Channel.UpdateLockdownExceptions(request);
        }
        
        /// <summary>
        /// Blocking update in the wrapped shape. A fresh request is filled with the target
        /// reference and the user list, then sent through the explicit member via the interface
        /// cast. The response wrapper returned by that call is discarded, so the method completes
        /// only by returning or by the channel call throwing.
        /// </summary>
        public void UpdateLockdownExceptions(EvteTo.Vim25Api.ManagedObjectReference _this, string[] users) {
            EvteTo.Vim25Api.UpdateLockdownExceptionsRequest inValue = new EvteTo.Vim25Api.UpdateLockdownExceptionsRequest();
			inValue._this = _this;
			inValue.users = users;
			((EvteTo.Vim25Api.VimPortType)(this)).UpdateLockdownExceptions(inValue);
        }
        
        /// <summary>
        /// Asynchronous version of UpdateLockdownExceptions. It copies the same two arguments into
        /// a new request object on each call, so two overlapping calls never share one message
        /// instance.
        /// </summary>
        public System.IAsyncResult BeginUpdateLockdownExceptions(EvteTo.Vim25Api.ManagedObjectReference _this, string[] users, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateLockdownExceptionsRequest inValue = new EvteTo.Vim25Api.UpdateLockdownExceptionsRequest();
			inValue._this = _this;
			inValue.users = users;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginUpdateLockdownExceptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit completion for the asynchronous lockdown-exceptions update. It returns the
        /// response wrapper from the channel, which the public EndUpdateLockdownExceptions drops.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateLockdownExceptionsResponse EvteTo.Vim25Api.VimPortType.EndUpdateLockdownExceptions(System.IAsyncResult result) {
            return base.Channel.EndUpdateLockdownExceptions(result);
        }
        
        /// <summary>
        /// Message-level Begin that the public BeginUpdateLockdownExceptions reaches through the
        /// interface cast. For this operation, this is the point where the asynchronous call
        /// actually touches the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginUpdateLockdownExceptions(EvteTo.Vim25Api.UpdateLockdownExceptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLockdownExceptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the update by going through the explicit End and ignoring its wrapper. The
        /// call is still required: under the Begin/End pattern, the End call is where the operation
        /// finishes and where any exception from it is raised to the caller.
        /// </summary>
        public void EndUpdateLockdownExceptions(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndUpdateLockdownExceptions(result);
        }

		/// <summary>
		/// From here the unwrapped shape is used. Arguments go straight to the channel method with
		/// the same parameters, and no request object is built on the client side.
		/// </summary>
		public void ChangeLockdownMode(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostLockdownMode mode) {
			base.Channel.ChangeLockdownMode(_this, mode);
		}

		/// <summary>
		/// Returns the channel's IAsyncResult as is. The same object must be passed to
		/// EndChangeLockdownMode to finish the call.
		/// </summary>
		public System.IAsyncResult BeginChangeLockdownMode(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostLockdownMode mode, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginChangeLockdownMode(_this, mode, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes the mode change started by BeginChangeLockdownMode. Any exception from the
		/// remote call is raised here, not in the Begin call.
		/// </summary>
		public void EndChangeLockdownMode(System.IAsyncResult result) {
			base.Channel.EndChangeLockdownMode(result);
		}
		
		/// <summary>
		/// Returns the string produced by the channel without any parsing or checking on the client
		/// side.
		/// </summary>
		public string HostImageConfigGetAcceptance(EvteTo.Vim25Api.ManagedObjectReference _this) {
			return base.Channel.HostImageConfigGetAcceptance(_this);
		}
		
		/// <summary>
		/// Asynchronous form of the acceptance query. EndHostImageConfigGetAcceptance returns the
		/// same string the blocking call would.
		/// </summary>
		public System.IAsyncResult BeginHostImageConfigGetAcceptance(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginHostImageConfigGetAcceptance(_this, callback, asyncState);
		}
		
		public string EndHostImageConfigGetAcceptance(System.IAsyncResult result) {
			return base.Channel.EndHostImageConfigGetAcceptance(result);
		}
		
		/// <summary>
		/// Returns the channel's HostImageProfileSummary object as received, with no wrapper to
		/// unpack for this operation.
		/// </summary>
		public EvteTo.Vim25Api.HostImageProfileSummary HostImageConfigGetProfile(EvteTo.Vim25Api.ManagedObjectReference _this) {
			return base.Channel.HostImageConfigGetProfile(_this);
		}
		
		public System.IAsyncResult BeginHostImageConfigGetProfile(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginHostImageConfigGetProfile(_this, callback, asyncState);
		}

		/// <summary>
		/// Completes BeginHostImageConfigGetProfile and yields the profile summary directly from
		/// the channel's End method.
		/// </summary>
		public EvteTo.Vim25Api.HostImageProfileSummary EndHostImageConfigGetProfile(System.IAsyncResult result) {
			return base.Channel.EndHostImageConfigGetProfile(result);
		}
		
		/// <summary>
		/// Sends the new acceptance level string to the channel unchanged. The method returns
		/// nothing, so success is known only by the call not throwing.
		/// </summary>
		public void UpdateHostImageAcceptanceLevel(EvteTo.Vim25Api.ManagedObjectReference _this, string newAcceptanceLevel) {
			base.Channel.UpdateHostImageAcceptanceLevel(_this, newAcceptanceLevel);
		}
		
		public System.IAsyncResult BeginUpdateHostImageAcceptanceLevel(EvteTo.Vim25Api.ManagedObjectReference _this, string newAcceptanceLevel, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateHostImageAcceptanceLevel(_this, newAcceptanceLevel, callback, asyncState);
		}
		
		/// <summary>
		/// Completes the acceptance-level update. It must be given the IAsyncResult from
		/// BeginUpdateHostImageAcceptanceLevel.
		/// </summary>
		public void EndUpdateHostImageAcceptanceLevel(System.IAsyncResult result) {
			base.Channel.EndUpdateHostImageAcceptanceLevel(result);
		}
		
		/// <summary>
		/// Message-level package query, hidden from IntelliSense. It returns the full
		/// fetchSoftwarePackagesResponse, and the public overloads read returnval from that
		/// response.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.fetchSoftwarePackagesResponse EvteTo.Vim25Api.VimPortType.fetchSoftwarePackages(EvteTo.Vim25Api.fetchSoftwarePackagesRequest request) {
			return base.Channel.fetchSoftwarePackages(request);
		}
		
		/// <summary>
		/// Blocking package query in the wrapped shape. A request carrying only the target
		/// reference goes through the explicit member, and the SoftwarePackage array is taken from
		/// returnval.
		/// </summary>
		public EvteTo.Vim25Api.SoftwarePackage[] fetchSoftwarePackages(EvteTo.Vim25Api.ManagedObjectReference _this) {
			EvteTo.Vim25Api.fetchSoftwarePackagesRequest inValue = new EvteTo.Vim25Api.fetchSoftwarePackagesRequest();
			inValue._this = _this;
			EvteTo.Vim25Api.fetchSoftwarePackagesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).fetchSoftwarePackages(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit asynchronous start for the package query. It is reached only through the
		/// interface cast in the public BeginfetchSoftwarePackages.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginfetchSoftwarePackages(EvteTo.Vim25Api.fetchSoftwarePackagesRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginfetchSoftwarePackages(request, callback, asyncState);
		}
		
		/// <summary>
		/// Builds a one-field request, then starts the call through the explicit Begin. Callback
		/// and state are forwarded untouched.
		/// </summary>
		public System.IAsyncResult BeginfetchSoftwarePackages(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.fetchSoftwarePackagesRequest inValue = new EvteTo.Vim25Api.fetchSoftwarePackagesRequest();
			inValue._this = _this;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginfetchSoftwarePackages(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the whole response wrapper for the package query. EndfetchSoftwarePackages below
		/// extracts the array from it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.fetchSoftwarePackagesResponse EvteTo.Vim25Api.VimPortType.EndfetchSoftwarePackages(System.IAsyncResult result) {
			return base.Channel.EndfetchSoftwarePackages(result);
		}

        /// <summary>
        /// The cast selects the explicit End, which has the same parameter list as this method.
        /// Without the cast, the call would bind to this method and recurse. The package array
        /// comes from the wrapper's returnval.
        /// </summary>
        public EvteTo.Vim25Api.SoftwarePackage[] EndfetchSoftwarePackages(System.IAsyncResult result) {
			EvteTo.Vim25Api.fetchSoftwarePackagesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndfetchSoftwarePackages(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Unwrapped shape: the DateTime comes straight back from the channel, with no request or
		/// response object on this side.
		/// </summary>
		public System.DateTime installDate(EvteTo.Vim25Api.ManagedObjectReference _this) {
			return base.Channel.installDate(_this);
		}
		
		/// <summary>
		/// Starts the install-date query asynchronously. EndinstallDate returns the DateTime once
		/// the operation completes.
		/// </summary>
		public System.IAsyncResult BegininstallDate(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BegininstallDate(_this, callback, asyncState);
		}
		
		public System.DateTime EndinstallDate(System.IAsyncResult result) {
			return base.Channel.EndinstallDate(result);
		}
		
		/// <summary>
		/// Sends the target reference and the vnic device name to the channel and returns the
		/// IscsiStatus it produces.
		/// </summary>
		public EvteTo.Vim25Api.IscsiStatus QueryVnicStatus(EvteTo.Vim25Api.ManagedObjectReference _this, string vnicDevice) {
			return base.Channel.QueryVnicStatus(_this, vnicDevice);
		}
		
		/// <summary>
		/// Asynchronous form of QueryVnicStatus. The device name is passed through to the channel
		/// with the callback and state.
		/// </summary>
		public System.IAsyncResult BeginQueryVnicStatus(EvteTo.Vim25Api.ManagedObjectReference _this, string vnicDevice, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryVnicStatus(_this, vnicDevice, callback, asyncState);
		}
		
		public EvteTo.Vim25Api.IscsiStatus EndQueryVnicStatus(System.IAsyncResult result) {
			return base.Channel.EndQueryVnicStatus(result);
		}
		
		/// <summary>
		/// Same pattern as QueryVnicStatus, but for a pnic device name. It also returns an
		/// IscsiStatus.
		/// </summary>
		public EvteTo.Vim25Api.IscsiStatus QueryPnicStatus(EvteTo.Vim25Api.ManagedObjectReference _this, string pnicDevice) {
			return base.Channel.QueryPnicStatus(_this, pnicDevice);
		}
		
		/// <summary>
		/// Starts the pnic status query. EndQueryPnicStatus must receive the IAsyncResult returned
		/// here.
		/// </summary>
		public System.IAsyncResult BeginQueryPnicStatus(EvteTo.Vim25Api.ManagedObjectReference _this, string pnicDevice, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryPnicStatus(_this, pnicDevice, callback, asyncState);
		}
		
		public EvteTo.Vim25Api.IscsiStatus EndQueryPnicStatus(System.IAsyncResult result) {
			return base.Channel.EndQueryPnicStatus(result);
		}
		
		/// <summary>
		/// Message-level form of the bound-vnic query. It returns the response wrapper whose
		/// returnval holds the IscsiPortInfo array.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryBoundVnicsResponse EvteTo.Vim25Api.VimPortType.QueryBoundVnics(EvteTo.Vim25Api.QueryBoundVnicsRequest request) {
			return base.Channel.QueryBoundVnics(request);
		}
		
		/// <summary>
		/// Builds a request with the target reference and HBA name, sends it through the explicit
		/// member, and returns returnval. Both request fields are set before the call because the
		/// message is sent whole.
		/// </summary>
		public EvteTo.Vim25Api.IscsiPortInfo[] QueryBoundVnics(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName) {
			EvteTo.Vim25Api.QueryBoundVnicsRequest inValue = new EvteTo.Vim25Api.QueryBoundVnicsRequest();
			inValue._this = _this;
			inValue.iScsiHbaName = iScsiHbaName;
			EvteTo.Vim25Api.QueryBoundVnicsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryBoundVnics(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit asynchronous start for the bound-vnic query, used only through the interface
		/// cast in the public overload.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryBoundVnics(EvteTo.Vim25Api.QueryBoundVnicsRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryBoundVnics(request, callback, asyncState);
		}
		
		/// <summary>
		/// Fills a fresh request with the same two fields as the blocking QueryBoundVnics, then
		/// starts the call through the explicit Begin.
		/// </summary>
		public System.IAsyncResult BeginQueryBoundVnics(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.QueryBoundVnicsRequest inValue = new EvteTo.Vim25Api.QueryBoundVnicsRequest();
			inValue._this = _this;
			inValue.iScsiHbaName = iScsiHbaName;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryBoundVnics(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the response wrapper for the bound-vnic query. The public End below unwraps it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryBoundVnicsResponse EvteTo.Vim25Api.VimPortType.EndQueryBoundVnics(System.IAsyncResult result) {
			return base.Channel.EndQueryBoundVnics(result);
		}
		
		/// <summary>
		/// The cast picks the explicit End with the same signature; a direct call would recurse.
		/// The IscsiPortInfo array is read from returnval.
		/// </summary>
		public EvteTo.Vim25Api.IscsiPortInfo[] EndQueryBoundVnics(System.IAsyncResult result) {
			EvteTo.Vim25Api.QueryBoundVnicsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryBoundVnics(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Message-level candidate-NIC query. Its request and response have the same layout as the
		/// bound-vnic messages: a target, an HBA name and an IscsiPortInfo array result.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryCandidateNicsResponse EvteTo.Vim25Api.VimPortType.QueryCandidateNics(EvteTo.Vim25Api.QueryCandidateNicsRequest request) {
			return base.Channel.QueryCandidateNics(request);
		}
		
		/// <summary>
		/// Blocking candidate-NIC query. It builds the request from two arguments, routes it
		/// through the explicit member, and returns returnval.
		/// </summary>
		public EvteTo.Vim25Api.IscsiPortInfo[] QueryCandidateNics(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName) {
			EvteTo.Vim25Api.QueryCandidateNicsRequest inValue = new EvteTo.Vim25Api.QueryCandidateNicsRequest();
			inValue._this = _this;
			inValue.iScsiHbaName = iScsiHbaName;
			EvteTo.Vim25Api.QueryCandidateNicsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryCandidateNics(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit Begin for the candidate-NIC query, reached through the interface cast in the
		/// public overload.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryCandidateNics(EvteTo.Vim25Api.QueryCandidateNicsRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryCandidateNics(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the candidate-NIC query with a new request per call. Callback and asyncState are
		/// forwarded unchanged.
		/// </summary>
		public System.IAsyncResult BeginQueryCandidateNics(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.QueryCandidateNicsRequest inValue = new EvteTo.Vim25Api.QueryCandidateNicsRequest();
			inValue._this = _this;
			inValue.iScsiHbaName = iScsiHbaName;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryCandidateNics(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the candidate-NIC response wrapper to the public End, which takes returnval from
		/// it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryCandidateNicsResponse EvteTo.Vim25Api.VimPortType.EndQueryCandidateNics(System.IAsyncResult result) {
			return base.Channel.EndQueryCandidateNics(result);
		}
		
		/// <summary>
		/// Completes the candidate-NIC query. The cast avoids binding back to this method, and the
		/// port info array comes from returnval.
		/// </summary>
		public EvteTo.Vim25Api.IscsiPortInfo[] EndQueryCandidateNics(System.IAsyncResult result) {
			EvteTo.Vim25Api.QueryCandidateNicsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryCandidateNics(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Binding uses the unwrapped shape: the target, HBA name and vnic device go to the channel
		/// as separate arguments.
		/// </summary>
		public void BindVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, string vnicDevice) {
			base.Channel.BindVnic(_this, iScsiHbaName, vnicDevice);
		}
		
		public System.IAsyncResult BeginBindVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginBindVnic(_this, iScsiHbaName, vnicDevice, callback, asyncState);
		}
		
		public void EndBindVnic(System.IAsyncResult result) {
			base.Channel.EndBindVnic(result);
		}
		
		/// <summary>
		/// The force flag is passed through unchanged. No client-side logic here depends on its
		/// value.
		/// </summary>
		public void UnbindVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force) {
			base.Channel.UnbindVnic(_this, iScsiHbaName, vnicDevice, force);
		}
		
		/// <summary>
		/// Asynchronous unbind. It carries the same four arguments as UnbindVnic plus the callback
		/// and state.
		/// </summary>
		public System.IAsyncResult BeginUnbindVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUnbindVnic(_this, iScsiHbaName, vnicDevice, force, callback, asyncState);
		}

		public void EndUnbindVnic(System.IAsyncResult result) {
			base.Channel.EndUnbindVnic(result);
		}

		/// <summary>
		/// Message-level migration-dependency query, returning the full response wrapper to the
		/// public overloads.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryMigrationDependenciesResponse EvteTo.Vim25Api.VimPortType.QueryMigrationDependencies(EvteTo.Vim25Api.QueryMigrationDependenciesRequest request) {
			return base.Channel.QueryMigrationDependencies(request);
		}
		
		/// <summary>
		/// Takes an array of pnic device names but returns a single IscsiMigrationDependency from
		/// returnval, not one result per device. The request is built and sent through the explicit
		/// member like the other wrapped queries.
		/// </summary>
		public EvteTo.Vim25Api.IscsiMigrationDependency QueryMigrationDependencies(EvteTo.Vim25Api.ManagedObjectReference _this, string[] pnicDevice) {
			EvteTo.Vim25Api.QueryMigrationDependenciesRequest inValue = new EvteTo.Vim25Api.QueryMigrationDependenciesRequest();
			inValue._this = _this;
			inValue.pnicDevice = pnicDevice;
			EvteTo.Vim25Api.QueryMigrationDependenciesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryMigrationDependencies(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit Begin for the migration-dependency query, used only through the interface cast.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryMigrationDependencies(EvteTo.Vim25Api.QueryMigrationDependenciesRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryMigrationDependencies(request, callback, asyncState);
		}
		
		/// <summary>
		/// Builds a request holding the target and the pnic device array, then starts the call
		/// through the explicit Begin.
		/// </summary>
		public System.IAsyncResult BeginQueryMigrationDependencies(EvteTo.Vim25Api.ManagedObjectReference _this, string[] pnicDevice, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.QueryMigrationDependenciesRequest inValue = new EvteTo.Vim25Api.QueryMigrationDependenciesRequest();
			inValue._this = _this;
			inValue.pnicDevice = pnicDevice;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryMigrationDependencies(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the migration-dependency response wrapper. EndQueryMigrationDependencies
		/// extracts the single result from it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryMigrationDependenciesResponse EvteTo.Vim25Api.VimPortType.EndQueryMigrationDependencies(System.IAsyncResult result) {
			return base.Channel.EndQueryMigrationDependencies(result);
		}
		
		/// <summary>
		/// The cast routes to the explicit End with the same signature. The single dependency
		/// object comes from returnval.
		/// </summary>
		public EvteTo.Vim25Api.IscsiMigrationDependency EndQueryMigrationDependencies(System.IAsyncResult result) {
			EvteTo.Vim25Api.QueryMigrationDependenciesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryMigrationDependencies(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Message-level module query, hidden from IntelliSense. Its response wrapper carries the
		/// KernelModuleInfo array in returnval.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryModulesResponse EvteTo.Vim25Api.VimPortType.QueryModules(EvteTo.Vim25Api.QueryModulesRequest request) {
			return base.Channel.QueryModules(request);
		}
		
		/// <summary>
		/// Blocking module query. A request holding only the target goes through the explicit
		/// member, and the module array is returned from returnval.
		/// </summary>
		public EvteTo.Vim25Api.KernelModuleInfo[] QueryModules(EvteTo.Vim25Api.ManagedObjectReference _this) {
			EvteTo.Vim25Api.QueryModulesRequest inValue = new EvteTo.Vim25Api.QueryModulesRequest();
			inValue._this = _this;
			EvteTo.Vim25Api.QueryModulesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryModules(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit asynchronous start for the module query, reached through the cast in
		/// BeginQueryModules.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryModules(EvteTo.Vim25Api.QueryModulesRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryModules(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the module query with a new one-field request. Callback and state pass through
		/// unchanged.
		/// </summary>
		public System.IAsyncResult BeginQueryModules(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.QueryModulesRequest inValue = new EvteTo.Vim25Api.QueryModulesRequest();
			inValue._this = _this;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryModules(inValue, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the module-query response wrapper for the public End to unwrap.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryModulesResponse EvteTo.Vim25Api.VimPortType.EndQueryModules(System.IAsyncResult result) {
			return base.Channel.EndQueryModules(result);
		}

        /// <summary>
        /// Selects the explicit End by cast; a direct call would recurse into this method. The
        /// KernelModuleInfo array is returned from returnval.
        /// </summary>
        public EvteTo.Vim25Api.KernelModuleInfo[] EndQueryModules(System.IAsyncResult result) {
			EvteTo.Vim25Api.QueryModulesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryModules(result);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Sends the module name and option string to the channel in the unwrapped shape. Neither
		/// string is checked here.
		/// </summary>
		public void UpdateModuleOptionString(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string options) {
			base.Channel.UpdateModuleOptionString(_this, name, options);
		}
		
		public System.IAsyncResult BeginUpdateModuleOptionString(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string options, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateModuleOptionString(_this, name, options, callback, asyncState);
		}
		
		public void EndUpdateModuleOptionString(System.IAsyncResult result) {
			base.Channel.EndUpdateModuleOptionString(result);
		}
		
		/// <summary>
		/// Returns the option string the channel gives for the named module. Together with
		/// UpdateModuleOptionString, it lets a caller read back what was written.
		/// </summary>
		public string QueryConfiguredModuleOptionString(EvteTo.Vim25Api.ManagedObjectReference _this, string name) {
			return base.Channel.QueryConfiguredModuleOptionString(_this, name);
		}
		
		/// <summary>
		/// Asynchronous form of the option-string query. EndQueryConfiguredModuleOptionString
		/// returns the string.
		/// </summary>
		public System.IAsyncResult BeginQueryConfiguredModuleOptionString(EvteTo.Vim25Api.ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryConfiguredModuleOptionString(_this, name, callback, asyncState);
		}
		
		public string EndQueryConfiguredModuleOptionString(System.IAsyncResult result) {
			return base.Channel.EndQueryConfiguredModuleOptionString(result);
		}
		
		/// <summary>
		/// Account operations use the unwrapped shape. CreateUser sends a HostAccountSpec to the
		/// channel as is.
		/// </summary>
		public void CreateUser(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec user) {
			base.Channel.CreateUser(_this, user);
		}
		
		public System.IAsyncResult BeginCreateUser(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec user, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginCreateUser(_this, user, callback, asyncState);
		}
		
		public void EndCreateUser(System.IAsyncResult result) {
			base.Channel.EndCreateUser(result);
		}
		
		/// <summary>
		/// Takes the same HostAccountSpec type as CreateUser, sent directly to the channel.
		/// </summary>
		public void UpdateUser(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec user) {
			base.Channel.UpdateUser(_this, user);
		}
		
		public System.IAsyncResult BeginUpdateUser(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec user, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateUser(_this, user, callback, asyncState);
		}
		
		public void EndUpdateUser(System.IAsyncResult result) {
			base.Channel.EndUpdateUser(result);
		}
		
		/// <summary>
		/// Groups are described with the same HostAccountSpec type as users; the parameter name is
		/// the only difference on this side.
		/// </summary>
		public void CreateGroup(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec group) {
			base.Channel.CreateGroup(_this, group);
		}
		
		public System.IAsyncResult BeginCreateGroup(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAccountSpec group, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginCreateGroup(_this, group, callback, asyncState);
		}
		
		public void EndCreateGroup(System.IAsyncResult result) {
			base.Channel.EndCreateGroup(result);
		}
		
		/// <summary>
		/// Removes by name: only the user name string is sent, not a spec.
		/// </summary>
		public void RemoveUser(EvteTo.Vim25Api.ManagedObjectReference _this, string userName) {
			base.Channel.RemoveUser(_this, userName);
		}
		
		public System.IAsyncResult BeginRemoveUser(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRemoveUser(_this, userName, callback, asyncState);
		}
		
		public void EndRemoveUser(System.IAsyncResult result) {
			base.Channel.EndRemoveUser(result);
		}
		
		/// <summary>
		/// Removes a group by name, using the same pattern as RemoveUser.
		/// </summary>
		public void RemoveGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string groupName) {
			base.Channel.RemoveGroup(_this, groupName);
		}
		
		public System.IAsyncResult BeginRemoveGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string groupName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRemoveGroup(_this, groupName, callback, asyncState);
		}
		
		public void EndRemoveGroup(System.IAsyncResult result) {
			base.Channel.EndRemoveGroup(result);
		}
		
		/// <summary>
		/// The user and group names are sent as two plain strings, with no client-side check that
		/// either exists.
		/// </summary>
		public void AssignUserToGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string group) {
			base.Channel.AssignUserToGroup(_this, user, group);
		}
		
		public System.IAsyncResult BeginAssignUserToGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string group, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAssignUserToGroup(_this, user, group, callback, asyncState);
		}
		
		public void EndAssignUserToGroup(System.IAsyncResult result) {
			base.Channel.EndAssignUserToGroup(result);
		}
		
		/// <summary>
		/// Reverses AssignUserToGroup, using the same two string arguments.
		/// </summary>
		public void UnassignUserFromGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string group) {
			base.Channel.UnassignUserFromGroup(_this, user, group);
		}
		
		public System.IAsyncResult BeginUnassignUserFromGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string group, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUnassignUserFromGroup(_this, user, group, callback, asyncState);
		}
		
		public void EndUnassignUserFromGroup(System.IAsyncResult result) {
			base.Channel.EndUnassignUserFromGroup(result);
		}
		
		/// <summary>
		/// The user name and both password strings go to the channel unchanged. This layer does no
		/// comparison or validation of them.
		/// </summary>
		public void ChangePassword(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string oldPassword, string newPassword) {
			base.Channel.ChangePassword(_this, user, oldPassword, newPassword);
		}
		
		public System.IAsyncResult BeginChangePassword(EvteTo.Vim25Api.ManagedObjectReference _this, string user, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginChangePassword(_this, user, oldPassword, newPassword, callback, asyncState);
		}
		
		public void EndChangePassword(System.IAsyncResult result) {
			base.Channel.EndChangePassword(result);
		}

		/// <summary>
		/// cfgBytes is a 64-bit byte count passed straight to the channel, with no client-side
		/// range check.
		/// </summary>
		public void ReconfigureServiceConsoleReservation(EvteTo.Vim25Api.ManagedObjectReference _this, long cfgBytes) {
			base.Channel.ReconfigureServiceConsoleReservation(_this, cfgBytes);
		}

		public System.IAsyncResult BeginReconfigureServiceConsoleReservation(EvteTo.Vim25Api.ManagedObjectReference _this, long cfgBytes, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReconfigureServiceConsoleReservation(_this, cfgBytes, callback, asyncState);
		}

		public void EndReconfigureServiceConsoleReservation(System.IAsyncResult result) {
			base.Channel.EndReconfigureServiceConsoleReservation(result);
		}

		/// <summary>
		/// Sends a VirtualMachineMemoryReservationSpec to the channel unchanged. The method returns
		/// nothing.
		/// </summary>
		public void ReconfigureVirtualMachineReservation(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineMemoryReservationSpec spec) {
			base.Channel.ReconfigureVirtualMachineReservation(_this, spec);
		}

		public System.IAsyncResult BeginReconfigureVirtualMachineReservation(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineMemoryReservationSpec spec, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReconfigureVirtualMachineReservation(_this, spec, callback, asyncState);
		}

		public void EndReconfigureVirtualMachineReservation(System.IAsyncResult result) {
			base.Channel.EndReconfigureVirtualMachineReservation(result);
		}
		
		/// <summary>
		/// Unlike most update calls here, this one returns a HostNetworkConfigResult. The
		/// changeMode string is passed through without interpretation.
		/// </summary>
		public EvteTo.Vim25Api.HostNetworkConfigResult UpdateNetworkConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNetworkConfig config, string changeMode) {
			return base.Channel.UpdateNetworkConfig(_this, config, changeMode);
		}
		
		/// <summary>
		/// Asynchronous network configuration update. EndUpdateNetworkConfig returns the
		/// HostNetworkConfigResult.
		/// </summary>
		public System.IAsyncResult BeginUpdateNetworkConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNetworkConfig config, string changeMode, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateNetworkConfig(_this, config, changeMode, callback, asyncState);
		}
		
		public EvteTo.Vim25Api.HostNetworkConfigResult EndUpdateNetworkConfig(System.IAsyncResult result) {
			return base.Channel.EndUpdateNetworkConfig(result);
		}
		
		/// <summary>
		/// Sends a HostDnsConfig to the channel. No return value, so only an exception signals
		/// failure to the caller.
		/// </summary>
		public void UpdateDnsConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDnsConfig config) {
			base.Channel.UpdateDnsConfig(_this, config);
		}
		
		public System.IAsyncResult BeginUpdateDnsConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDnsConfig config, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateDnsConfig(_this, config, callback, asyncState);
		}
		
		public void EndUpdateDnsConfig(System.IAsyncResult result) {
			base.Channel.EndUpdateDnsConfig(result);
		}
		
		/// <summary>
		/// Route configuration and console route configuration take the same HostIpRouteConfig
		/// type, but go to separate channel operations.
		/// </summary>
		public void UpdateIpRouteConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteConfig config) {
			base.Channel.UpdateIpRouteConfig(_this, config);
		}
		
		public System.IAsyncResult BeginUpdateIpRouteConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteConfig config, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateIpRouteConfig(_this, config, callback, asyncState);
		}
		
		public void EndUpdateIpRouteConfig(System.IAsyncResult result) {
			base.Channel.EndUpdateIpRouteConfig(result);
		}
		
		/// <summary>
		/// Same argument type as UpdateIpRouteConfig, sent to the console-specific channel
		/// operation.
		/// </summary>
		public void UpdateConsoleIpRouteConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteConfig config) {
			base.Channel.UpdateConsoleIpRouteConfig(_this, config);
		}
		
		public System.IAsyncResult BeginUpdateConsoleIpRouteConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteConfig config, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateConsoleIpRouteConfig(_this, config, callback, asyncState);
		}
		
		public void EndUpdateConsoleIpRouteConfig(System.IAsyncResult result) {
			base.Channel.EndUpdateConsoleIpRouteConfig(result);
		}
		
		/// <summary>
		/// Takes a HostIpRouteTableConfig, a different type from the single route config above.
		/// </summary>
		public void UpdateIpRouteTableConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteTableConfig config) {
			base.Channel.UpdateIpRouteTableConfig(_this, config);
		}
		
		public System.IAsyncResult BeginUpdateIpRouteTableConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpRouteTableConfig config, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateIpRouteTableConfig(_this, config, callback, asyncState);
		}
		
		public void EndUpdateIpRouteTableConfig(System.IAsyncResult result) {
			base.Channel.EndUpdateIpRouteTableConfig(result);
		}
		
		/// <summary>
		/// The switch name and the spec travel as separate arguments. UpdateVirtualSwitch uses the
		/// same pair.
		/// </summary>
		public void AddVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName, EvteTo.Vim25Api.HostVirtualSwitchSpec spec) {
			base.Channel.AddVirtualSwitch(_this, vswitchName, spec);
		}
		
		public System.IAsyncResult BeginAddVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName, EvteTo.Vim25Api.HostVirtualSwitchSpec spec, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddVirtualSwitch(_this, vswitchName, spec, callback, asyncState);
		}
		
		public void EndAddVirtualSwitch(System.IAsyncResult result) {
			base.Channel.EndAddVirtualSwitch(result);
		}
		
		/// <summary>
		/// Removes a virtual switch by name only.
		/// </summary>
		public void RemoveVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName) {
			base.Channel.RemoveVirtualSwitch(_this, vswitchName);
		}
		
		public System.IAsyncResult BeginRemoveVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRemoveVirtualSwitch(_this, vswitchName, callback, asyncState);
		}
		
		public void EndRemoveVirtualSwitch(System.IAsyncResult result) {
			base.Channel.EndRemoveVirtualSwitch(result);
		}
		
		/// <summary>
		/// Uses the same name and spec pair as AddVirtualSwitch, sent to the update operation.
		/// </summary>
		public void UpdateVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName, EvteTo.Vim25Api.HostVirtualSwitchSpec spec) {
			base.Channel.UpdateVirtualSwitch(_this, vswitchName, spec);
		}
		
		public System.IAsyncResult BeginUpdateVirtualSwitch(EvteTo.Vim25Api.ManagedObjectReference _this, string vswitchName, EvteTo.Vim25Api.HostVirtualSwitchSpec spec, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdateVirtualSwitch(_this, vswitchName, spec, callback, asyncState);
		}

		public void EndUpdateVirtualSwitch(System.IAsyncResult result) {
			base.Channel.EndUpdateVirtualSwitch(result);
		}

		/// <summary>
		/// AddPortGroup takes only a HostPortGroupSpec, while UpdatePortGroup also takes the
		/// existing port group name.
		/// </summary>
		public void AddPortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostPortGroupSpec portgrp) {
			base.Channel.AddPortGroup(_this, portgrp);
		}

		public System.IAsyncResult BeginAddPortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostPortGroupSpec portgrp, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddPortGroup(_this, portgrp, callback, asyncState);
		}

		public void EndAddPortGroup(System.IAsyncResult result) {
			base.Channel.EndAddPortGroup(result);
		}

		/// <summary>
		/// Removes a port group by its name string.
		/// </summary>
		public void RemovePortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string pgName) {
			base.Channel.RemovePortGroup(_this, pgName);
		}

		public System.IAsyncResult BeginRemovePortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string pgName, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginRemovePortGroup(_this, pgName, callback, asyncState);
		}

		public void EndRemovePortGroup(System.IAsyncResult result) {
			base.Channel.EndRemovePortGroup(result);
		}

		/// <summary>
		/// pgName identifies the existing port group and portgrp carries the new spec. Both are
		/// passed through.
		/// </summary>
		public void UpdatePortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string pgName, EvteTo.Vim25Api.HostPortGroupSpec portgrp) {
			base.Channel.UpdatePortGroup(_this, pgName, portgrp);
		}

		public System.IAsyncResult BeginUpdatePortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string pgName, EvteTo.Vim25Api.HostPortGroupSpec portgrp, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdatePortGroup(_this, pgName, portgrp, callback, asyncState);
		}

		public void EndUpdatePortGroup(System.IAsyncResult result) {
			base.Channel.EndUpdatePortGroup(result);
		}

		/// <summary>
		/// Sends the device name and a PhysicalNicLinkInfo to the channel unchanged.
		/// </summary>
		public void UpdatePhysicalNicLinkSpeed(EvteTo.Vim25Api.ManagedObjectReference _this, string device, EvteTo.Vim25Api.PhysicalNicLinkInfo linkSpeed) {
			base.Channel.UpdatePhysicalNicLinkSpeed(_this, device, linkSpeed);
		}

		public System.IAsyncResult BeginUpdatePhysicalNicLinkSpeed(EvteTo.Vim25Api.ManagedObjectReference _this, string device, EvteTo.Vim25Api.PhysicalNicLinkInfo linkSpeed, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginUpdatePhysicalNicLinkSpeed(_this, device, linkSpeed, callback, asyncState);
		}

		public void EndUpdatePhysicalNicLinkSpeed(System.IAsyncResult result) {
			base.Channel.EndUpdatePhysicalNicLinkSpeed(result);
		}

		/// <summary>
		/// Message-level network-hint query, returning the response wrapper whose returnval holds
		/// the PhysicalNicHintInfo array.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		EvteTo.Vim25Api.QueryNetworkHintResponse EvteTo.Vim25Api.VimPortType.QueryNetworkHint(EvteTo.Vim25Api.QueryNetworkHintRequest request) {
			return base.Channel.QueryNetworkHint(request);
		}
		
		/// <summary>
		/// Takes an array of device names, builds the request, sends it through the explicit
		/// member, and returns the hint array from returnval.
		/// </summary>
		public EvteTo.Vim25Api.PhysicalNicHintInfo[] QueryNetworkHint(EvteTo.Vim25Api.ManagedObjectReference _this, string[] device) {
			EvteTo.Vim25Api.QueryNetworkHintRequest inValue = new EvteTo.Vim25Api.QueryNetworkHintRequest();
			inValue._this = _this;
			inValue.device = device;
			EvteTo.Vim25Api.QueryNetworkHintResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryNetworkHint(inValue);
			return retVal.returnval;
		}
		
		/// <summary>
		/// Explicit asynchronous start for the network-hint query, reached only through the
		/// interface cast.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryNetworkHint(EvteTo.Vim25Api.QueryNetworkHintRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginQueryNetworkHint(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the network-hint query with a fresh request holding the target and the device
		/// array, routed through the explicit message-level Begin above.
		/// </summary>
		public System.IAsyncResult BeginQueryNetworkHint(EvteTo.Vim25Api.ManagedObjectReference _this, string[] device, System.AsyncCallback callback, object asyncState) {
			EvteTo.Vim25Api.QueryNetworkHintRequest inValue = new EvteTo.Vim25Api.QueryNetworkHintRequest();
			inValue._this = _this;
			inValue.device = device;
			return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryNetworkHint(inValue, callback, asyncState);
		}
	}
}
