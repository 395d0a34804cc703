/*
 * Client-side forwarding methods for the VsanhealthPortType service contract: each operation has a
 * sync form and an async form, and every call ends on base.Channel, the typed channel that
 * ClientBase<T> holds. The class keeps no state of its own besides that channel. Operations whose
 * parameters travel in a request message follow a three-step path: the public flat overload fills
 * a fresh request object, casts this to the interface to reach the hidden explicit implementation,
 * and that implementation hands the object to the channel. The sync wrapped overloads unpack
 * returnval or drop the response, while the async ones return the response wrapper untouched. The
 * remaining operations pass their flat arguments straight to the channel.
 */
namespace Evteto.Calderex.Vim {
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<Evteto.Calderex.Vim.VsanhealthPortType>, Evteto.Calderex.Vim.VsanhealthPortType {
        
        /// <summary>
        /// The channel's task is returned as is, without awaiting it, so no work runs in this
        /// method after the call is started; the task's result is the reference the service sends
        /// back.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanVitRemoveIscsiTargetAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias) {
            return base.Channel.VsanVitRemoveIscsiTargetAsync(_this, cluster, targetAlias);
        }
        
        /// <summary>
        /// Explicit interface implementation that sends an already-built request message on the
        /// channel. The EditorBrowsable attribute keeps it out of normal IntelliSense, so callers
        /// use the flat-parameter overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitGetIscsiLUNsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitGetIscsiLUNs(Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest request) {
            // Forwards the request object exactly as the caller built it. Nothing is added or read
            // here, so any field left unset by the caller goes out unset.
            return base.Channel.VsanVitGetIscsiLUNs(request);
        }
        
        /// <summary>
        /// Wraps the flat arguments into a VsanVitGetIscsiLUNsRequest message and returns only its
        /// returnval. This is unlike the async overload, which hands back the whole response
        /// object.
        /// </summary>
        public Evteto.Calderex.Vim.VsanIscsiLUN[] VsanVitGetIscsiLUNs(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] targetAliases) {
            // A new request object is built on every call, so two calls running at once never
            // share or overwrite each other's fields.
            Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest inValue = new Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // The alias array is stored by reference, with no copy and no check; a null array
            // stays null in the request.
            inValue.targetAliases = targetAliases;
            // The cast to the interface is required. Calling VsanVitGetIscsiLUNs(inValue) on this
            // class would not reach the explicit implementation, because that member is only
            // visible through the interface.
            Evteto.Calderex.Vim.VsanVitGetIscsiLUNsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitGetIscsiLUNs(inValue);
            // returnval is handed back as the service filled it, so callers must be ready for an
            // empty array or a null one.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async twin of the explicit implementation above: the channel's task is returned
        /// unawaited, and it completes with the whole response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitGetIscsiLUNsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitGetIscsiLUNsAsync(Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest request) {
            return base.Channel.VsanVitGetIscsiLUNsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper rather than the LUN array. Awaiting callers must read
        /// returnval themselves.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitGetIscsiLUNsResponse> VsanVitGetIscsiLUNsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] targetAliases) {
            // Fills the same three fields as the sync overload, so the two forms send identical
            // requests for identical arguments.
            Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest inValue = new Evteto.Calderex.Vim.VsanVitGetIscsiLUNsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetAliases = targetAliases;
            // Goes through the interface cast for the same reason as the sync overload: the
            // request-taking Async member exists only as an explicit interface implementation.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitGetIscsiLUNsAsync(inValue);
        }
        
        /// <summary>
        /// Single-LUN lookup, addressed by target alias plus numeric lunId. It passes its arguments
        /// straight to the channel, with no request wrapper.
        /// </summary>
        public Evteto.Calderex.Vim.VsanIscsiLUN VsanVitGetIscsiLUN(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, int lunId) {
            // The lookup key is the pair of targetAlias and lunId; the same alias with another
            // lunId names another LUN.
            return base.Channel.VsanVitGetIscsiLUN(_this, cluster, targetAlias, lunId);
        }
        
        /// <summary>
        /// Unlike VsanVitGetIscsiLUNsAsync, this task completes with the LUN object itself, since
        /// the operation has no request wrapper to unpack.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanIscsiLUN> VsanVitGetIscsiLUNAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, int lunId) {
            return base.Channel.VsanVitGetIscsiLUNAsync(_this, cluster, targetAlias, lunId);
        }
        
        /// <summary>
        /// Add and edit take the same argument shape (targetAlias plus a VsanIscsiLUNSpec). Only
        /// the remote operation chosen tells them apart.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVitAddIscsiLUN(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, Evteto.Calderex.Vim.VsanIscsiLUNSpec lunSpec) {
            // The spec object goes out by reference; the method neither checks nor copies it.
            return base.Channel.VsanVitAddIscsiLUN(_this, cluster, targetAlias, lunSpec);
        }
        
        /// <summary>
        /// Async add: the task completes with the same reference the sync form would return.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanVitAddIscsiLUNAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, Evteto.Calderex.Vim.VsanIscsiLUNSpec lunSpec) {
            return base.Channel.VsanVitAddIscsiLUNAsync(_this, cluster, targetAlias, lunSpec);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVitEditIscsiLUN(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, Evteto.Calderex.Vim.VsanIscsiLUNSpec lunSpec) {
            // Unlike get and remove, edit takes no lunId argument, so the lunSpec is the only
            // per-LUN input it sends.
            return base.Channel.VsanVitEditIscsiLUN(_this, cluster, targetAlias, lunSpec);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanVitEditIscsiLUNAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, Evteto.Calderex.Vim.VsanIscsiLUNSpec lunSpec) {
            // Async edit: the channel's task is returned unawaited, with the same four arguments
            // as the sync form.
            return base.Channel.VsanVitEditIscsiLUNAsync(_this, cluster, targetAlias, lunSpec);
        }
        
        /// <summary>
        /// LUNs are removed by targetAlias and lunId, the same key pair that VsanVitGetIscsiLUN
        /// uses.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVitRemoveIscsiLUN(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, int lunId) {
            // The reference that comes back is passed through unchanged; this method does not wait
            // on anything it refers to.
            return base.Channel.VsanVitRemoveIscsiLUN(_this, cluster, targetAlias, lunId);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanVitRemoveIscsiLUNAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, int lunId) {
            // Async remove: same key pair as the sync form, same unawaited task pattern.
            return base.Channel.VsanVitRemoveIscsiLUNAsync(_this, cluster, targetAlias, lunId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitAddIscsiInitiatorsToTarget(Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest request) {
            // Hidden interface member used by both public add-initiator overloads; it forwards the
            // request message unchanged.
            return base.Channel.VsanVitAddIscsiInitiatorsToTarget(request);
        }
        
        /// <summary>
        /// Void overload that still builds a request message. The response is received, but nothing
        /// from it is returned to the caller.
        /// </summary>
        public void VsanVitAddIscsiInitiatorsToTarget(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            // The request holds four fields; all four are set below before the call, so none is
            // left at its default by this overload.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest inValue = new Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetAlias = targetAlias;
            // The initiator name array goes in by reference; a null or empty array is sent as
            // given, with no check here.
            inValue.initiatorNames = initiatorNames;
            // The call blocks until the response arrives, and a fault reported by the service is
            // raised as an exception here, so a normal return means the service answered.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitAddIscsiInitiatorsToTarget(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitAddIscsiInitiatorsToTargetAsync(Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest request) {
            // The async explicit member forwards the request unchanged; the public async overload
            // below is its only caller in this class.
            return base.Channel.VsanVitAddIscsiInitiatorsToTargetAsync(request);
        }
        
        /// <summary>
        /// The async form returns the response object, so awaiting it completes when the remote
        /// call finishes, even though the sync form is void.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetResponse> VsanVitAddIscsiInitiatorsToTargetAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            // Same four fields as the sync overload, filled in the same order.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest inValue = new Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToTargetRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetAlias = targetAlias;
            inValue.initiatorNames = initiatorNames;
            // The task is returned without awaiting, so the caller decides when to wait and sees
            // any fault only then.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitAddIscsiInitiatorsToTargetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitRemoveIscsiInitiatorsFromTarget(Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest request) {
            // Hidden interface member for removing initiators from a target; it passes the request
            // straight to the channel.
            return base.Channel.VsanVitRemoveIscsiInitiatorsFromTarget(request);
        }
        
        /// <summary>
        /// Mirror of VsanVitAddIscsiInitiatorsToTarget. It takes the same targetAlias and
        /// initiatorNames pair and routes through the same request/response wrapping.
        /// </summary>
        public void VsanVitRemoveIscsiInitiatorsFromTarget(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            // A fresh removal request per call, so concurrent removals do not interfere.
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest inValue = new Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetAlias = targetAlias;
            inValue.initiatorNames = initiatorNames;
            // Blocks until the service answers; the response object is received but nothing from
            // it reaches the caller.
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitRemoveIscsiInitiatorsFromTarget(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitRemoveIscsiInitiatorsFromTargetAsync(Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest request) {
            // Async explicit member: returns the channel task that completes with the removal
            // response wrapper.
            return base.Channel.VsanVitRemoveIscsiInitiatorsFromTargetAsync(request);
        }
        
        /// <summary>
        /// Like the async add for targets, this returns the response wrapper rather than a bare
        /// Task, so awaiting it gives an object to inspect.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetResponse> VsanVitRemoveIscsiInitiatorsFromTargetAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest inValue = new Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromTargetRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetAlias = targetAlias;
            inValue.initiatorNames = initiatorNames;
            // The interface cast is needed to reach the request-taking async member, which is
            // visible only through VsanhealthPortType.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitRemoveIscsiInitiatorsFromTargetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitGetIscsiInitiatorGroups(Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest request) {
            // Explicit member for the group list; it forwards the request message built by the
            // public overload below.
            return base.Channel.VsanVitGetIscsiInitiatorGroups(request);
        }
        
        /// <summary>
        /// Cluster-wide query. Only _this and cluster go into the request, so every initiator group
        /// is asked for, with no filter.
        /// </summary>
        public Evteto.Calderex.Vim.VsanIscsiInitiatorGroup[] VsanVitGetIscsiInitiatorGroups(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Only two fields exist to fill here, so the request carries no name or filter of any
            // kind.
            Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest inValue = new Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitGetIscsiInitiatorGroups(inValue);
            // The array from returnval is handed back without copying; an empty cluster yields
            // whatever the service sends, empty or null.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitGetIscsiInitiatorGroupsAsync(Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest request) {
            // Async explicit member for the group list; the task completes with the response
            // wrapper.
            return base.Channel.VsanVitGetIscsiInitiatorGroupsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. The group array is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsResponse> VsanVitGetIscsiInitiatorGroupsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Builds the same two-field request as the sync overload.
            Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest inValue = new Evteto.Calderex.Vim.VsanVitGetIscsiInitiatorGroupsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // The caller reads the groups from returnval once the task completes.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitGetIscsiInitiatorGroupsAsync(inValue);
        }
        
        /// <summary>
        /// Looks up one group by name. Groups are keyed by initiatorGroupName in every group method
        /// of this client.
        /// </summary>
        public Evteto.Calderex.Vim.VsanIscsiInitiatorGroup VsanVitGetIscsiInitiatorGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // The group name is passed by value with no check; an unknown or null name is left for
            // the service to answer.
            return base.Channel.VsanVitGetIscsiInitiatorGroup(_this, cluster, initiatorGroupName);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanIscsiInitiatorGroup> VsanVitGetIscsiInitiatorGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // Async single-group lookup: the task completes with the group itself, not a wrapper.
            return base.Channel.VsanVitGetIscsiInitiatorGroupAsync(_this, cluster, initiatorGroupName);
        }
        
        /// <summary>
        /// Creates a group by name only. Members are added afterwards with
        /// VsanVitAddIscsiInitiatorsToGroup, and targets with VsanVitAddIscsiTargetToGroup.
        /// </summary>
        public void VsanVitAddIscsiInitiatorGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // Returns nothing; a normal return means the call completed on the channel without an
            // exception.
            base.Channel.VsanVitAddIscsiInitiatorGroup(_this, cluster, initiatorGroupName);
        }
        
        public System.Threading.Tasks.Task VsanVitAddIscsiInitiatorGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // The returned Task carries no value; awaiting it only signals completion or a fault.
            return base.Channel.VsanVitAddIscsiInitiatorGroupAsync(_this, cluster, initiatorGroupName);
        }
        
        public void VsanVitRemoveIscsiInitiatorGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // Removal is by name, the same key used to create the group.
            base.Channel.VsanVitRemoveIscsiInitiatorGroup(_this, cluster, initiatorGroupName);
        }
        
        public System.Threading.Tasks.Task VsanVitRemoveIscsiInitiatorGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName) {
            // Async removal returns a plain Task with no result value.
            return base.Channel.VsanVitRemoveIscsiInitiatorGroupAsync(_this, cluster, initiatorGroupName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitAddIscsiInitiatorsToGroup(Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest request) {
            // Hidden interface member for adding initiators to a group; forwards the request
            // unchanged.
            return base.Channel.VsanVitAddIscsiInitiatorsToGroup(request);
        }
        
        /// <summary>
        /// Void overload that wraps the group name and initiator list into a request message.
        /// Nothing from the response is returned.
        /// </summary>
        public void VsanVitAddIscsiInitiatorsToGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            // The group name and the initiator list travel together in one request message.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest inValue = new Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.initiatorGroupName = initiatorGroupName;
            // The initiator array is stored as given, so changes the caller makes to it before the
            // call is sent would still be seen.
            inValue.initiatorNames = initiatorNames;
            // Blocks until the reply; the response is not returned, so a normal return is the only
            // sign of success.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitAddIscsiInitiatorsToGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitAddIscsiInitiatorsToGroupAsync(Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest request) {
            // Async explicit member; the task completes with the add-to-group response wrapper.
            return base.Channel.VsanVitAddIscsiInitiatorsToGroupAsync(request);
        }
        
        /// <summary>
        /// The async form returns the response wrapper, not a bare Task like the group add/remove
        /// methods.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupResponse> VsanVitAddIscsiInitiatorsToGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            // Fills the same four fields as the sync overload.
            Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest inValue = new Evteto.Calderex.Vim.VsanVitAddIscsiInitiatorsToGroupRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.initiatorGroupName = initiatorGroupName;
            inValue.initiatorNames = initiatorNames;
            // Returned unawaited; the wrapper reaches the caller when the task completes.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitAddIscsiInitiatorsToGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVitRemoveIscsiInitiatorsFromGroup(Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest request) {
            // Hidden interface member for removing initiators from a group.
            return base.Channel.VsanVitRemoveIscsiInitiatorsFromGroup(request);
        }
        
        /// <summary>
        /// Removal counterpart of VsanVitAddIscsiInitiatorsToGroup, with an identical argument
        /// layout.
        /// </summary>
        public void VsanVitRemoveIscsiInitiatorsFromGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            // A fresh request per call, with the same fields as the add-to-group request.
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest inValue = new Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.initiatorGroupName = initiatorGroupName;
            inValue.initiatorNames = initiatorNames;
            // Blocks until the service replies; nothing from the response is passed back.
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitRemoveIscsiInitiatorsFromGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVitRemoveIscsiInitiatorsFromGroupAsync(Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest request) {
            // Async explicit member for group removal; it forwards the request unchanged.
            return base.Channel.VsanVitRemoveIscsiInitiatorsFromGroupAsync(request);
        }
        
        /// <summary>
        /// Returns the removal response wrapper, matching the async add-to-group form.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupResponse> VsanVitRemoveIscsiInitiatorsFromGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
            Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest inValue = new Evteto.Calderex.Vim.VsanVitRemoveIscsiInitiatorsFromGroupRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.initiatorGroupName = initiatorGroupName;
            inValue.initiatorNames = initiatorNames;
            // The interface cast reaches the explicit member, the only request-taking async member
            // for this operation.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVitRemoveIscsiInitiatorsFromGroupAsync(inValue);
        }
        
        /// <summary>
        /// Note the argument order: initiatorGroupName comes before targetAlias, which is the
        /// reverse of the target-centric methods. Swapping the two strings still compiles.
        /// </summary>
        public void VsanVitAddIscsiTargetToGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
            // The two strings reach the channel in the order received; nothing here checks that
            // the first is a group name.
            base.Channel.VsanVitAddIscsiTargetToGroup(_this, cluster, initiatorGroupName, targetAlias);
        }
        
        public System.Threading.Tasks.Task VsanVitAddIscsiTargetToGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
            // Async form with the same group-then-target order; it returns a Task with no value.
            return base.Channel.VsanVitAddIscsiTargetToGroupAsync(_this, cluster, initiatorGroupName, targetAlias);
        }
        
        /// <summary>
        /// Same argument order as VsanVitAddIscsiTargetToGroup: group name first, then target
        /// alias.
        /// </summary>
        public void VsanVitRemoveIscsiTargetFromGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
            // Unwraps nothing; the call returns once the channel call finishes without an
            // exception.
            base.Channel.VsanVitRemoveIscsiTargetFromGroup(_this, cluster, initiatorGroupName, targetAlias);
        }
        
        public System.Threading.Tasks.Task VsanVitRemoveIscsiTargetFromGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
            // Async removal of a target from a group; a plain Task signals completion only.
            return base.Channel.VsanVitRemoveIscsiTargetFromGroupAsync(_this, cluster, initiatorGroupName, targetAlias);
        }

        /// <summary>
        /// Takes only the cluster, so the operation covers the whole cluster rather than a single
        /// target or LUN.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanRemediateIscsiLunsRuntimeStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Only the two references are sent; the reference that comes back is returned as
            // received.
            return base.Channel.VsanRemediateIscsiLunsRuntimeStatus(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanRemediateIscsiLunsRuntimeStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Async form of the cluster-wide call; the task completes with the returned reference.
            return base.Channel.VsanRemediateIscsiLunsRuntimeStatusAsync(_this, cluster);
        }
        
        /// <summary>
        /// Passes the channel's bool result straight through. No exception is raised here for a
        /// false result, so callers must check it.
        /// </summary>
        public bool VosSetVsanObjectPolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string vsanObjectUuid, Evteto.Calderex.Vim.VirtualMachineProfileSpec profile) {
            // The object is addressed by its UUID string and the profile spec is sent by
            // reference, unchanged.
            return base.Channel.VosSetVsanObjectPolicy(_this, cluster, vsanObjectUuid, profile);
        }
        
        public System.Threading.Tasks.Task<bool> VosSetVsanObjectPolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string vsanObjectUuid, Evteto.Calderex.Vim.VirtualMachineProfileSpec profile) {
            // Async policy set: the task's bool result needs the same check as the sync form.
            return base.Channel.VosSetVsanObjectPolicyAsync(_this, cluster, vsanObjectUuid, profile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VosQueryVsanObjectInformationResponse Evteto.Calderex.Vim.VsanhealthPortType.VosQueryVsanObjectInformation(Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest request) {
            // Hidden interface member for the object information query; forwards the request
            // unchanged.
            return base.Channel.VosQueryVsanObjectInformation(request);
        }
        
        /// <summary>
        /// Sends several query specs in one request. The result array is returned as received from
        /// returnval.
        /// </summary>
        public Evteto.Calderex.Vim.VsanObjectInformation[] VosQueryVsanObjectInformation(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanObjectQuerySpec[] vsanObjectQuerySpecs) {
            // Builds the request from the cluster and the spec array.
            Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest inValue = new Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // The spec array is not copied or checked; a null or empty array is sent as given.
            inValue.vsanObjectQuerySpecs = vsanObjectQuerySpecs;
            Evteto.Calderex.Vim.VosQueryVsanObjectInformationResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VosQueryVsanObjectInformation(inValue);
            // The returned array comes from the service as is; no count check against the specs
            // sent is made here.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VosQueryVsanObjectInformationResponse> Evteto.Calderex.Vim.VsanhealthPortType.VosQueryVsanObjectInformationAsync(Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest request) {
            // Async explicit member; the task completes with the query response wrapper.
            return base.Channel.VosQueryVsanObjectInformationAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. The information array is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VosQueryVsanObjectInformationResponse> VosQueryVsanObjectInformationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanObjectQuerySpec[] vsanObjectQuerySpecs) {
            // Same three fields as the sync overload.
            Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest inValue = new Evteto.Calderex.Vim.VosQueryVsanObjectInformationRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vsanObjectQuerySpecs = vsanObjectQuerySpecs;
            // Returned unawaited, so the caller unpacks returnval after the task completes.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VosQueryVsanObjectInformationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQueryObjectIdentitiesResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryObjectIdentities(Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest request) {
            // Hidden interface member for the identity query; forwards the eight-field request
            // unchanged.
            return base.Channel.VsanQueryObjectIdentities(request);
        }
        
        /// <summary>
        /// Three include flags and an extra spec travel together in one request. Each flag is sent
        /// as given, and the overload substitutes no defaults.
        /// </summary>
        public Evteto.Calderex.Vim.VsanObjectIdentityAndHealth VsanQueryObjectIdentities(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] objUuids, string[] objTypes, bool includeHealth, bool includeObjIdentity, bool includeSpaceSummary, Evteto.Calderex.Vim.VsanObjIdentityQuerySpec extraQuerySpec) {
            // One request carries all eight inputs, so a single call can ask for health, identity
            // and space data together.
            Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest inValue = new Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // Both string arrays go in by reference; null arrays stay null in the request.
            inValue.objUuids = objUuids;
            inValue.objTypes = objTypes;
            // The three flags are plain bools, so each always holds true or false; this overload
            // has no way to leave one out.
            inValue.includeHealth = includeHealth;
            inValue.includeObjIdentity = includeObjIdentity;
            inValue.includeSpaceSummary = includeSpaceSummary;
            // The extra spec is optional in shape only; a null value is sent as null.
            inValue.extraQuerySpec = extraQuerySpec;
            Evteto.Calderex.Vim.VsanQueryObjectIdentitiesResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryObjectIdentities(inValue);
            // returnval is a single object, not an array, and is returned as the service filled
            // it.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryObjectIdentitiesResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryObjectIdentitiesAsync(Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest request) {
            // Async explicit member for the identity query; the task completes with the response
            // wrapper.
            return base.Channel.VsanQueryObjectIdentitiesAsync(request);
        }
        
        /// <summary>
        /// Async counterpart with the same eight arguments. It returns the response wrapper, whose
        /// returnval holds the VsanObjectIdentityAndHealth.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryObjectIdentitiesResponse> VsanQueryObjectIdentitiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] objUuids, string[] objTypes, bool includeHealth, bool includeObjIdentity, bool includeSpaceSummary, Evteto.Calderex.Vim.VsanObjIdentityQuerySpec extraQuerySpec) {
            // Fills the same eight fields in the same order as the sync overload.
            Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest inValue = new Evteto.Calderex.Vim.VsanQueryObjectIdentitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.objUuids = objUuids;
            inValue.objTypes = objTypes;
            inValue.includeHealth = includeHealth;
            inValue.includeObjIdentity = includeObjIdentity;
            inValue.includeSpaceSummary = includeSpaceSummary;
            inValue.extraQuerySpec = extraQuerySpec;
            // The interface cast reaches the hidden async member; the wrapper is unpacked by the
            // caller.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryObjectIdentitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanDeleteObjects_TaskResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanDeleteObjects_Task(Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest request) {
            // Hidden interface member for object deletion; forwards the request unchanged.
            return base.Channel.VsanDeleteObjects_Task(request);
        }
        
        /// <summary>
        /// Sends the force flag unchanged with the UUID list. The overload returns the reference
        /// from returnval and does not wait on it.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanDeleteObjects_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] objUuids, bool force) {
            // Builds the deletion request from the cluster, the UUID list and the force flag.
            Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest inValue = new Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // The UUID array is sent by reference with no check; an empty array is passed on as
            // given.
            inValue.objUuids = objUuids;
            inValue.force = force;
            Evteto.Calderex.Vim.VsanDeleteObjects_TaskResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanDeleteObjects_Task(inValue);
            // Only the reference from returnval reaches the caller; the rest of the response is
            // dropped.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanDeleteObjects_TaskResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanDeleteObjects_TaskAsync(Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest request) {
            // Async explicit member for deletion; the task completes with the response wrapper.
            return base.Channel.VsanDeleteObjects_TaskAsync(request);
        }
        
        /// <summary>
        /// The async form yields the response wrapper. The object reference is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanDeleteObjects_TaskResponse> VsanDeleteObjects_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] objUuids, bool force) {
            // Same four fields as the sync deletion overload.
            Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest inValue = new Evteto.Calderex.Vim.VsanDeleteObjects_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.objUuids = objUuids;
            inValue.force = force;
            // Returned unawaited; the reference is read from returnval after the task completes.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanDeleteObjects_TaskAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryInaccessibleVmSwapObjects(Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest request) {
            // Hidden interface member for the inaccessible swap object query.
            return base.Channel.VsanQueryInaccessibleVmSwapObjects(request);
        }
        
        /// <summary>
        /// Returns returnval directly as a string array. This method makes no null-to-empty
        /// conversion.
        /// </summary>
        public string[] VsanQueryInaccessibleVmSwapObjects(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // The request holds only the two references, so the query takes no filter.
            Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest inValue = new Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryInaccessibleVmSwapObjects(inValue);
            // A null returnval is returned as null; callers that loop over the result must guard
            // for it.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryInaccessibleVmSwapObjectsAsync(Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest request) {
            // Async explicit member; the task completes with the response wrapper.
            return base.Channel.VsanQueryInaccessibleVmSwapObjectsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. The string array is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsResponse> VsanQueryInaccessibleVmSwapObjectsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Builds the same two-field request as the sync overload.
            Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest inValue = new Evteto.Calderex.Vim.VsanQueryInaccessibleVmSwapObjectsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // The caller unpacks returnval once the task completes.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryInaccessibleVmSwapObjectsAsync(inValue);
        }

        /// <summary>
        /// Passes the syncing filter straight through the channel with no request wrapper, unlike
        /// the array-returning queries.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostVsanObjectSyncQueryResult QuerySyncingVsanObjectsSummary(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanSyncingObjectFilter syncingObjectFilter) {
            // The result comes back as a single summary object rather than an array.
            return base.Channel.QuerySyncingVsanObjectsSummary(_this, cluster, syncingObjectFilter);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostVsanObjectSyncQueryResult> QuerySyncingVsanObjectsSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanSyncingObjectFilter syncingObjectFilter) {
            // Async form; the task completes with the summary object directly, not a wrapper.
            return base.Channel.QuerySyncingVsanObjectsSummaryAsync(_this, cluster, syncingObjectFilter);
        }

        /// <summary>
        /// Cluster-scoped call that takes no object list. It returns a reference from the channel
        /// unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference RelayoutObjects(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Only the two references are sent, so the call applies to whatever the service
            // selects within the cluster.
            return base.Channel.RelayoutObjects(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> RelayoutObjectsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            // Async form; the task completes with the same reference the sync form would return.
            return base.Channel.RelayoutObjectsAsync(_this, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesResponse Evteto.Calderex.Vim.VsanhealthPortType.QueryVsanPerfTopEntities(Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest request) {
            // Hidden interface member for the top-entities query; forwards the request unchanged.
            return base.Channel.QueryVsanPerfTopEntities(request);
        }
        
        /// <summary>
        /// Wraps the top-entities spec into a request and returns the VsanPerfTopEntities array
        /// from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.VsanPerfTopEntities[] QueryVsanPerfTopEntities(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanPerfTopQuerySpec querySpec) {
            // The query spec is stored by reference and not checked; a null spec is sent as null.
            Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest inValue = new Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).QueryVsanPerfTopEntities(inValue);
            // The array is returned as the service filled it, with no sorting or trimming here.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesResponse> Evteto.Calderex.Vim.VsanhealthPortType.QueryVsanPerfTopEntitiesAsync(Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest request) {
            // Async explicit member; the task completes with the top-entities response wrapper.
            return base.Channel.QueryVsanPerfTopEntitiesAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper, not the metric array.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesResponse> QueryVsanPerfTopEntitiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanPerfTopQuerySpec querySpec) {
            // Fills the same three fields as the sync overload.
            Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest inValue = new Evteto.Calderex.Vim.QueryVsanPerfTopEntitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).QueryVsanPerfTopEntitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesResponse Evteto.Calderex.Vim.VsanhealthPortType.QueryVsanPerfHotspotEntities(Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest request) {
            // Hidden interface member for the hotspot query; forwards the request unchanged.
            return base.Channel.QueryVsanPerfHotspotEntities(request);
        }
        
        /// <summary>
        /// Hotspot counterpart of QueryVsanPerfTopEntities. It uses the same wrapping pattern with
        /// a VsanPerfHotspotQuerySpec.
        /// </summary>
        public Evteto.Calderex.Vim.VsanPerfHotspotEntitiesMetrics[] QueryVsanPerfHotspotEntities(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanPerfHotspotQuerySpec querySpec) {
            // Builds the hotspot request from the cluster and the hotspot spec.
            Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest inValue = new Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).QueryVsanPerfHotspotEntities(inValue);
            // The metrics array comes straight from returnval, with no post-processing.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesResponse> Evteto.Calderex.Vim.VsanhealthPortType.QueryVsanPerfHotspotEntitiesAsync(Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest request) {
            // Async explicit member; the task completes with the hotspot response wrapper.
            return base.Channel.QueryVsanPerfHotspotEntitiesAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. The hotspot metrics are in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesResponse> QueryVsanPerfHotspotEntitiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanPerfHotspotQuerySpec querySpec) {
            // Same three fields as the sync hotspot overload.
            Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest inValue = new Evteto.Calderex.Vim.QueryVsanPerfHotspotEntitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            // Returned unawaited through the interface cast; the metrics are read from returnval
            // by the caller.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).QueryVsanPerfHotspotEntitiesAsync(inValue);
        }
    }
}
