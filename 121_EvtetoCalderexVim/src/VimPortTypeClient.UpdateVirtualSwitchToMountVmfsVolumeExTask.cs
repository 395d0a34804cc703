/*
 * Forwards each remote operation of the VimPortType contract to the channel that ClientBase
 * supplies, with a blocking method and a Task-returning method for every operation. Most
 * operations pass their arguments straight to base.Channel. Where the contract takes a request
 * message, an explicitly implemented interface member forwards that message as is. A public
 * overload with plain parameters then builds the message, calls that member through a cast to
 * VimPortType, and in the blocking form returns the response's returnval. No method here keeps
 * anything between calls: each makes one channel call, and any exception the channel throws
 * reaches the caller unchanged.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<Evteto.Calderex.Vim.VimPortType>, Evteto.Calderex.Vim.VimPortType {
        /// <summary>
        /// The class declares VimPortType, so public pass-through methods like this one implicitly
        /// implement the interface member with the same name and parameter list. Renaming a method
        /// or changing its parameters would leave that interface member unimplemented and stop the
        /// class compiling. Nothing is checked before the call: the switch name and spec go to the
        /// channel exactly as given, null included.
        /// </summary>
        public void UpdateVirtualSwitch(Evteto.Calderex.Vim.ManagedObjectReference _this, string vswitchName, Evteto.Calderex.Vim.HostVirtualSwitchSpec spec) {
            base.Channel.UpdateVirtualSwitch(_this, vswitchName, spec);
        }

        /// <summary>
        /// The channel's task is returned directly, with no await or continuation added here.
        /// Faults that the channel reports through the task therefore appear only when the caller
        /// awaits it, not inside this method. The same holds for every other Task-returning
        /// pass-through below.
        /// </summary>
        public System.Threading.Tasks.Task UpdateVirtualSwitchAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vswitchName, Evteto.Calderex.Vim.HostVirtualSwitchSpec spec) {
            return base.Channel.UpdateVirtualSwitchAsync(_this, vswitchName, spec);
        }

        /// <summary>
        /// The port group spec object goes to the channel by reference and is not copied or
        /// inspected here. Any validation of its contents happens beyond this method.
        /// </summary>
        public void AddPortGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPortGroupSpec portgrp) {
            base.Channel.AddPortGroup(_this, portgrp);
        }

        public System.Threading.Tasks.Task AddPortGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPortGroupSpec portgrp) {
            return base.Channel.AddPortGroupAsync(_this, portgrp);
        }

        /// <summary>
        /// The port group is identified only by its name string. An empty or misspelled name is
        /// sent unchanged, because this method has no lookup of its own.
        /// </summary>
        public void RemovePortGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, string pgName) {
            base.Channel.RemovePortGroup(_this, pgName);
        }

        public System.Threading.Tasks.Task RemovePortGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string pgName) {
            return base.Channel.RemovePortGroupAsync(_this, pgName);
        }

        /// <summary>
        /// UpdatePortGroup takes both a name and a spec. The name selects the group and the spec
        /// carries the new settings, and both go to the channel in that order.
        /// </summary>
        public void UpdatePortGroup(Evteto.Calderex.Vim.ManagedObjectReference _this, string pgName, Evteto.Calderex.Vim.HostPortGroupSpec portgrp) {
            base.Channel.UpdatePortGroup(_this, pgName, portgrp);
        }

        public System.Threading.Tasks.Task UpdatePortGroupAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string pgName, Evteto.Calderex.Vim.HostPortGroupSpec portgrp) {
            return base.Channel.UpdatePortGroupAsync(_this, pgName, portgrp);
        }

        /// <summary>
        /// The device string and the link info object are forwarded as one call. The blocking form
        /// returns only after the channel call finishes, and the async form returns right away with
        /// the channel's task.
        /// </summary>
        public void UpdatePhysicalNicLinkSpeed(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.PhysicalNicLinkInfo linkSpeed) {
            base.Channel.UpdatePhysicalNicLinkSpeed(_this, device, linkSpeed);
        }

        public System.Threading.Tasks.Task UpdatePhysicalNicLinkSpeedAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.PhysicalNicLinkInfo linkSpeed) {
            return base.Channel.UpdatePhysicalNicLinkSpeedAsync(_this, device, linkSpeed);
        }

        /// <summary>
        /// This explicit member is what the VimPortType contract requires for the request/response
        /// form of the operation. It can be reached only through a VimPortType reference. The
        /// EditorBrowsable Advanced attribute makes editors that honor it leave the member out of
        /// ordinary completion lists, which points callers to the plain-parameter overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryNetworkHintResponse Evteto.Calderex.Vim.VimPortType.QueryNetworkHint(Evteto.Calderex.Vim.QueryNetworkHintRequest request) {
            return base.Channel.QueryNetworkHint(request);
        }

        /// <summary>
        /// Builds a QueryNetworkHintRequest from the two arguments, sends it through the explicit
        /// member above, and unwraps the result. The device array is stored in the request as the
        /// same array object, not a copy. A null or empty returnval in the response is handed back
        /// unchanged, since nothing here checks it.
        /// </summary>
        public Evteto.Calderex.Vim.PhysicalNicHintInfo[] QueryNetworkHint(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] device) {
            Evteto.Calderex.Vim.QueryNetworkHintRequest inValue = new Evteto.Calderex.Vim.QueryNetworkHintRequest();
            inValue._this = _this;
            inValue.device = device;
            // The cast to VimPortType is needed because the request-taking QueryNetworkHint exists
            // only as an explicit interface member. Called on this class without the cast, no
            // overload would accept a QueryNetworkHintRequest.
            Evteto.Calderex.Vim.QueryNetworkHintResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).QueryNetworkHint(inValue);
            // Only returnval goes back to the caller; the rest of the response object is discarded
            // at this point.
            return retVal.returnval;
        }

        /// <summary>
        /// Plays the same completion-hidden role as the blocking explicit member, but returns the
        /// channel's task for the whole response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryNetworkHintResponse> Evteto.Calderex.Vim.VimPortType.QueryNetworkHintAsync(Evteto.Calderex.Vim.QueryNetworkHintRequest request) {
            return base.Channel.QueryNetworkHintAsync(request);
        }

        /// <summary>
        /// Unlike the blocking overload, this one does not unwrap. Its task yields the full
        /// QueryNetworkHintResponse, so a caller reads returnval itself after awaiting. The request
        /// object is fully filled in before it is passed on.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryNetworkHintResponse> QueryNetworkHintAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] device) {
            Evteto.Calderex.Vim.QueryNetworkHintRequest inValue = new Evteto.Calderex.Vim.QueryNetworkHintRequest();
            inValue._this = _this;
            inValue.device = device;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryNetworkHintAsync(inValue);
        }

        /// <summary>
        /// The string result comes straight from the channel. Nothing here parses or checks it, so
        /// an empty or null value reaches the caller as received.
        /// </summary>
        public string AddVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string portgroup, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.AddVirtualNic(_this, portgroup, nic);
        }

        /// <summary>
        /// Returns Task&lt;string&gt; rather than a task of a response message, because this
        /// contract member already takes and returns plain values and needs no request wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<string> AddVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string portgroup, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.AddVirtualNicAsync(_this, portgroup, nic);
        }

        /// <summary>
        /// RemoveVirtualNic and UpdateVirtualNic identify the NIC by the device string alone.
        /// Passing the portgroup name used in AddVirtualNic instead would compile, because both are
        /// strings, but it would be a different argument.
        /// </summary>
        public void RemoveVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            base.Channel.RemoveVirtualNic(_this, device);
        }

        public System.Threading.Tasks.Task RemoveVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            return base.Channel.RemoveVirtualNicAsync(_this, device);
        }

        public void UpdateVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            base.Channel.UpdateVirtualNic(_this, device, nic);
        }

        public System.Threading.Tasks.Task UpdateVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.UpdateVirtualNicAsync(_this, device, nic);
        }

        /// <summary>
        /// This has exactly the same parameter types and return type as AddVirtualNic but calls a
        /// different channel member. Swapping one for the other still compiles, so only the method
        /// name selects the operation sent.
        /// </summary>
        public string AddServiceConsoleVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string portgroup, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.AddServiceConsoleVirtualNic(_this, portgroup, nic);
        }

        public System.Threading.Tasks.Task<string> AddServiceConsoleVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string portgroup, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.AddServiceConsoleVirtualNicAsync(_this, portgroup, nic);
        }

        public void RemoveServiceConsoleVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            base.Channel.RemoveServiceConsoleVirtualNic(_this, device);
        }

        public System.Threading.Tasks.Task RemoveServiceConsoleVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            return base.Channel.RemoveServiceConsoleVirtualNicAsync(_this, device);
        }

        public void UpdateServiceConsoleVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            base.Channel.UpdateServiceConsoleVirtualNic(_this, device, nic);
        }

        public System.Threading.Tasks.Task UpdateServiceConsoleVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device, Evteto.Calderex.Vim.HostVirtualNicSpec nic) {
            return base.Channel.UpdateServiceConsoleVirtualNicAsync(_this, device, nic);
        }

        /// <summary>
        /// RestartServiceConsoleVirtualNic sends just the reference and the device string, with no
        /// spec. Its async twin below forwards the same two values.
        /// </summary>
        public void RestartServiceConsoleVirtualNic(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            base.Channel.RestartServiceConsoleVirtualNic(_this, device);
        }

        public System.Threading.Tasks.Task RestartServiceConsoleVirtualNicAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string device) {
            return base.Channel.RestartServiceConsoleVirtualNicAsync(_this, device);
        }

        /// <summary>
        /// Takes only the object reference; no other input is sent with this call.
        /// </summary>
        public void RefreshNetworkSystem(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RefreshNetworkSystem(_this);
        }

        public System.Threading.Tasks.Task RefreshNetworkSystemAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshNetworkSystemAsync(_this);
        }

        /// <summary>
        /// The lowercase first letter matches the channel member this method calls and the
        /// interface member it implicitly implements. Renaming it to match its neighbours would
        /// break that interface implementation.
        /// </summary>
        public void startDpuFailover(Evteto.Calderex.Vim.ManagedObjectReference _this, string dvsName, string targetDpuAlias) {
            base.Channel.startDpuFailover(_this, dvsName, targetDpuAlias);
        }

        public System.Threading.Tasks.Task startDpuFailoverAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string dvsName, string targetDpuAlias) {
            return base.Channel.startDpuFailoverAsync(_this, dvsName, targetDpuAlias);
        }

        /// <summary>
        /// Returns the ManagedObjectReference that the channel yields, not a computed value. The
        /// blocking form returns as soon as that reference arrives.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CreateNvdimmNamespace_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmNamespaceCreateSpec createSpec) {
            return base.Channel.CreateNvdimmNamespace_Task(_this, createSpec);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> CreateNvdimmNamespace_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmNamespaceCreateSpec createSpec) {
            return base.Channel.CreateNvdimmNamespace_TaskAsync(_this, createSpec);
        }

        /// <summary>
        /// The PMem variant differs from CreateNvdimmNamespace_Task only in its spec type and
        /// channel member. Passing the wrong spec type fails at compile time rather than at the far
        /// end.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CreateNvdimmPMemNamespace_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmPMemNamespaceCreateSpec createSpec) {
            return base.Channel.CreateNvdimmPMemNamespace_Task(_this, createSpec);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> CreateNvdimmPMemNamespace_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmPMemNamespaceCreateSpec createSpec) {
            return base.Channel.CreateNvdimmPMemNamespace_TaskAsync(_this, createSpec);
        }

        public Evteto.Calderex.Vim.ManagedObjectReference DeleteNvdimmNamespace_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmNamespaceDeleteSpec deleteSpec) {
            return base.Channel.DeleteNvdimmNamespace_Task(_this, deleteSpec);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> DeleteNvdimmNamespace_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.NvdimmNamespaceDeleteSpec deleteSpec) {
            return base.Channel.DeleteNvdimmNamespace_TaskAsync(_this, deleteSpec);
        }

        /// <summary>
        /// Takes no spec at all, only the reference. The returned reference is passed back exactly
        /// as the channel gives it.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference DeleteNvdimmBlockNamespaces_Task(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DeleteNvdimmBlockNamespaces_Task(_this);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> DeleteNvdimmBlockNamespaces_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DeleteNvdimmBlockNamespaces_TaskAsync(_this);
        }

        /// <summary>
        /// Hidden, completion-wise, like the other explicit members. It forwards the request
        /// message unchanged and returns the whole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CheckHostPatch_TaskResponse Evteto.Calderex.Vim.VimPortType.CheckHostPatch_Task(Evteto.Calderex.Vim.CheckHostPatch_TaskRequest request) {
            return base.Channel.CheckHostPatch_Task(request);
        }

        /// <summary>
        /// Packs four values into a CheckHostPatch_TaskRequest and returns only the response's
        /// returnval. metaUrls and bundleUrls are both string[], so swapping them compiles but
        /// fills the wrong request fields. Both arrays are stored by reference, not copied.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CheckHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.CheckHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.CheckHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.spec = spec;
            Evteto.Calderex.Vim.CheckHostPatch_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).CheckHostPatch_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckHostPatch_TaskResponse> Evteto.Calderex.Vim.VimPortType.CheckHostPatch_TaskAsync(Evteto.Calderex.Vim.CheckHostPatch_TaskRequest request) {
            return base.Channel.CheckHostPatch_TaskAsync(request);
        }

        /// <summary>
        /// Its task yields the whole CheckHostPatch_TaskResponse, so after awaiting, the reference
        /// sits in response.returnval rather than being the task's result directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckHostPatch_TaskResponse> CheckHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.CheckHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.CheckHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckHostPatch_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ScanHostPatch_TaskResponse Evteto.Calderex.Vim.VimPortType.ScanHostPatch_Task(Evteto.Calderex.Vim.ScanHostPatch_TaskRequest request) {
            return base.Channel.ScanHostPatch_Task(request);
        }

        /// <summary>
        /// This form carries a repository locator and an updateID array, while ScanHostPatchV2_Task
        /// below carries URL arrays and a spec. The two request types are distinct, so their fields
        /// cannot be mixed.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ScanHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerLocator repository, string[] updateID) {
            Evteto.Calderex.Vim.ScanHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.ScanHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.repository = repository;
            inValue.updateID = updateID;
            Evteto.Calderex.Vim.ScanHostPatch_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ScanHostPatch_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ScanHostPatch_TaskResponse> Evteto.Calderex.Vim.VimPortType.ScanHostPatch_TaskAsync(Evteto.Calderex.Vim.ScanHostPatch_TaskRequest request) {
            return base.Channel.ScanHostPatch_TaskAsync(request);
        }

        /// <summary>
        /// Fills the same three request fields as the blocking overload, in the same order, and
        /// returns the explicit member's task without unwrapping it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ScanHostPatch_TaskResponse> ScanHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerLocator repository, string[] updateID) {
            Evteto.Calderex.Vim.ScanHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.ScanHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.repository = repository;
            inValue.updateID = updateID;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ScanHostPatch_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ScanHostPatchV2_TaskResponse Evteto.Calderex.Vim.VimPortType.ScanHostPatchV2_Task(Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest request) {
            return base.Channel.ScanHostPatchV2_Task(request);
        }

        /// <summary>
        /// The parameter shape is identical to CheckHostPatch_Task: a reference, two string arrays
        /// and a spec. The two methods differ only in request type, explicit member and channel
        /// member, so copying one to make the other means changing all three.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ScanHostPatchV2_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest inValue = new Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.spec = spec;
            Evteto.Calderex.Vim.ScanHostPatchV2_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ScanHostPatchV2_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ScanHostPatchV2_TaskResponse> Evteto.Calderex.Vim.VimPortType.ScanHostPatchV2_TaskAsync(Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest request) {
            return base.Channel.ScanHostPatchV2_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ScanHostPatchV2_TaskResponse> ScanHostPatchV2_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest inValue = new Evteto.Calderex.Vim.ScanHostPatchV2_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ScanHostPatchV2_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.StageHostPatch_TaskResponse Evteto.Calderex.Vim.VimPortType.StageHostPatch_Task(Evteto.Calderex.Vim.StageHostPatch_TaskRequest request) {
            return base.Channel.StageHostPatch_Task(request);
        }

        /// <summary>
        /// Adds a third array, vibUrls, after metaUrls and bundleUrls. All three are string[], so a
        /// call with the arrays in the wrong order still compiles.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference StageHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.StageHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.StageHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.vibUrls = vibUrls;
            inValue.spec = spec;
            Evteto.Calderex.Vim.StageHostPatch_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).StageHostPatch_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.StageHostPatch_TaskResponse> Evteto.Calderex.Vim.VimPortType.StageHostPatch_TaskAsync(Evteto.Calderex.Vim.StageHostPatch_TaskRequest request) {
            return base.Channel.StageHostPatch_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same five-field request as the blocking form. The caller reads returnval from
        /// the awaited StageHostPatch_TaskResponse.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.StageHostPatch_TaskResponse> StageHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.StageHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.StageHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.vibUrls = vibUrls;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).StageHostPatch_TaskAsync(inValue);
        }

        /// <summary>
        /// Unlike InstallHostPatchV2_Task, this contract member takes plain parameters, so a single
        /// updateID string and the force flag are forwarded directly with no request message.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference InstallHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerLocator repository, string updateID, bool force) {
            return base.Channel.InstallHostPatch_Task(_this, repository, updateID, force);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> InstallHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerLocator repository, string updateID, bool force) {
            return base.Channel.InstallHostPatch_TaskAsync(_this, repository, updateID, force);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.InstallHostPatchV2_TaskResponse Evteto.Calderex.Vim.VimPortType.InstallHostPatchV2_Task(Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest request) {
            return base.Channel.InstallHostPatchV2_Task(request);
        }

        /// <summary>
        /// Same four input fields as StageHostPatch_Task, packed into an
        /// InstallHostPatchV2_TaskRequest instead. Only the returned reference is kept from the
        /// response.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference InstallHostPatchV2_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest inValue = new Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.vibUrls = vibUrls;
            inValue.spec = spec;
            Evteto.Calderex.Vim.InstallHostPatchV2_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).InstallHostPatchV2_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.InstallHostPatchV2_TaskResponse> Evteto.Calderex.Vim.VimPortType.InstallHostPatchV2_TaskAsync(Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest request) {
            return base.Channel.InstallHostPatchV2_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.InstallHostPatchV2_TaskResponse> InstallHostPatchV2_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest inValue = new Evteto.Calderex.Vim.InstallHostPatchV2_TaskRequest();
            inValue._this = _this;
            inValue.metaUrls = metaUrls;
            inValue.bundleUrls = bundleUrls;
            inValue.vibUrls = vibUrls;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).InstallHostPatchV2_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UninstallHostPatch_TaskResponse Evteto.Calderex.Vim.VimPortType.UninstallHostPatch_Task(Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest request) {
            return base.Channel.UninstallHostPatch_Task(request);
        }

        /// <summary>
        /// Sends the bulletinIds array and the spec in an UninstallHostPatch_TaskRequest. A null or
        /// empty bulletinIds array is placed in the request unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UninstallHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] bulletinIds, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.bulletinIds = bulletinIds;
            inValue.spec = spec;
            Evteto.Calderex.Vim.UninstallHostPatch_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).UninstallHostPatch_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UninstallHostPatch_TaskResponse> Evteto.Calderex.Vim.VimPortType.UninstallHostPatch_TaskAsync(Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest request) {
            return base.Channel.UninstallHostPatch_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UninstallHostPatch_TaskResponse> UninstallHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] bulletinIds, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest inValue = new Evteto.Calderex.Vim.UninstallHostPatch_TaskRequest();
            inValue._this = _this;
            inValue.bulletinIds = bulletinIds;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UninstallHostPatch_TaskAsync(inValue);
        }

        /// <summary>
        /// Takes only a spec besides the reference, and forwards both directly without a request
        /// wrapper.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference QueryHostPatch_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            return base.Channel.QueryHostPatch_Task(_this, spec);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> QueryHostPatch_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPatchManagerPatchManagerOperationSpec spec) {
            return base.Channel.QueryHostPatch_TaskAsync(_this, spec);
        }

        /// <summary>
        /// Refresh calls its own channel member, separate from RefreshNetworkSystem and
        /// RefreshServices. The three are not interchangeable even though each takes only a
        /// reference.
        /// </summary>
        public void Refresh(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.Refresh(_this);
        }

        public System.Threading.Tasks.Task RefreshAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshAsync(_this);
        }

        /// <summary>
        /// Returns the whole UpdatePassthruConfigResponse, which the blocking overload below does
        /// not use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UpdatePassthruConfigResponse Evteto.Calderex.Vim.VimPortType.UpdatePassthruConfig(Evteto.Calderex.Vim.UpdatePassthruConfigRequest request) {
            return base.Channel.UpdatePassthruConfig(request);
        }

        /// <summary>
        /// Builds the request from the config array and calls the explicit member, but returns
        /// void. The response object is discarded, so only an exception from the channel tells the
        /// caller that the call failed.
        /// </summary>
        public void UpdatePassthruConfig(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPciPassthruConfig[] config) {
            Evteto.Calderex.Vim.UpdatePassthruConfigRequest inValue = new Evteto.Calderex.Vim.UpdatePassthruConfigRequest();
            inValue._this = _this;
            inValue.config = config;
            ((Evteto.Calderex.Vim.VimPortType)(this)).UpdatePassthruConfig(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdatePassthruConfigResponse> Evteto.Calderex.Vim.VimPortType.UpdatePassthruConfigAsync(Evteto.Calderex.Vim.UpdatePassthruConfigRequest request) {
            return base.Channel.UpdatePassthruConfigAsync(request);
        }

        /// <summary>
        /// The task here yields an UpdatePassthruConfigResponse even though the blocking form
        /// returns nothing. A caller can await it as a plain Task and ignore the value.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdatePassthruConfigResponse> UpdatePassthruConfigAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostPciPassthruConfig[] config) {
            Evteto.Calderex.Vim.UpdatePassthruConfigRequest inValue = new Evteto.Calderex.Vim.UpdatePassthruConfigRequest();
            inValue._this = _this;
            inValue.config = config;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdatePassthruConfigAsync(inValue);
        }

        /// <summary>
        /// The int key is forwarded without any range check, so zero or negative values are sent as
        /// given.
        /// </summary>
        public void ConfigurePowerPolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, int key) {
            base.Channel.ConfigurePowerPolicy(_this, key);
        }

        public System.Threading.Tasks.Task ConfigurePowerPolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int key) {
            return base.Channel.ConfigurePowerPolicyAsync(_this, key);
        }

        /// <summary>
        /// id and policy are both strings and are sent in that order. Swapping them compiles but
        /// sends each value in the other's place.
        /// </summary>
        public void UpdateServicePolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, string id, string policy) {
            base.Channel.UpdateServicePolicy(_this, id, policy);
        }

        public System.Threading.Tasks.Task UpdateServicePolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string id, string policy) {
            return base.Channel.UpdateServicePolicyAsync(_this, id, policy);
        }

        /// <summary>
        /// StartService, StopService, RestartService and UninstallService all take the same
        /// reference and id pair. Only the method chosen decides which operation the channel
        /// receives.
        /// </summary>
        public void StartService(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            base.Channel.StartService(_this, id);
        }

        public System.Threading.Tasks.Task StartServiceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            return base.Channel.StartServiceAsync(_this, id);
        }

        public void StopService(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            base.Channel.StopService(_this, id);
        }

        public System.Threading.Tasks.Task StopServiceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            return base.Channel.StopServiceAsync(_this, id);
        }

        public void RestartService(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            base.Channel.RestartService(_this, id);
        }

        public System.Threading.Tasks.Task RestartServiceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            return base.Channel.RestartServiceAsync(_this, id);
        }

        public void UninstallService(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            base.Channel.UninstallService(_this, id);
        }

        public System.Threading.Tasks.Task UninstallServiceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string id) {
            return base.Channel.UninstallServiceAsync(_this, id);
        }

        /// <summary>
        /// Takes only the reference. It is a separate operation from the per-service calls above
        /// and from the other refresh methods.
        /// </summary>
        public void RefreshServices(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RefreshServices(_this);
        }

        public System.Threading.Tasks.Task RefreshServicesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshServicesAsync(_this);
        }

        /// <summary>
        /// The SNMP spec object is forwarded by reference and not inspected here.
        /// </summary>
        public void ReconfigureSnmpAgent(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostSnmpConfigSpec spec) {
            base.Channel.ReconfigureSnmpAgent(_this, spec);
        }

        public System.Threading.Tasks.Task ReconfigureSnmpAgentAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostSnmpConfigSpec spec) {
            return base.Channel.ReconfigureSnmpAgentAsync(_this, spec);
        }

        /// <summary>
        /// Sends nothing but the reference. The blocking form returns once the channel call
        /// completes.
        /// </summary>
        public void SendTestNotification(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.SendTestNotification(_this);
        }

        public System.Threading.Tasks.Task SendTestNotificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.SendTestNotificationAsync(_this);
        }

        /// <summary>
        /// Forwards the request message unchanged and returns the full response. It is reached only
        /// through the cast in the overloads below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.RetrieveDiskPartitionInfoResponse Evteto.Calderex.Vim.VimPortType.RetrieveDiskPartitionInfo(Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest request) {
            return base.Channel.RetrieveDiskPartitionInfo(request);
        }

        /// <summary>
        /// Sends an array of device paths and returns the array in returnval. This code does not
        /// pair result entries with paths or compare the two lengths, so any matching is up to the
        /// caller.
        /// </summary>
        public Evteto.Calderex.Vim.HostDiskPartitionInfo[] RetrieveDiskPartitionInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] devicePath) {
            Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest inValue = new Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            Evteto.Calderex.Vim.RetrieveDiskPartitionInfoResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveDiskPartitionInfo(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.RetrieveDiskPartitionInfoResponse> Evteto.Calderex.Vim.VimPortType.RetrieveDiskPartitionInfoAsync(Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest request) {
            return base.Channel.RetrieveDiskPartitionInfoAsync(request);
        }

        /// <summary>
        /// Returns the task of the full RetrieveDiskPartitionInfoResponse, so the partition array
        /// is read from returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.RetrieveDiskPartitionInfoResponse> RetrieveDiskPartitionInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] devicePath) {
            Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest inValue = new Evteto.Calderex.Vim.RetrieveDiskPartitionInfoRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveDiskPartitionInfoAsync(inValue);
        }

        /// <summary>
        /// The partition info comes wholly from the channel. This method does no computation of its
        /// own; it passes the path, layout and format string straight through.
        /// </summary>
        public Evteto.Calderex.Vim.HostDiskPartitionInfo ComputeDiskPartitionInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, string devicePath, Evteto.Calderex.Vim.HostDiskPartitionLayout layout, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfo(_this, devicePath, layout, partitionFormat);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostDiskPartitionInfo> ComputeDiskPartitionInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string devicePath, Evteto.Calderex.Vim.HostDiskPartitionLayout layout, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfoAsync(_this, devicePath, layout, partitionFormat);
        }

        /// <summary>
        /// Same as ComputeDiskPartitionInfo, except that the inputs are an existing partition and a
        /// block range instead of a device path and layout.
        /// </summary>
        public Evteto.Calderex.Vim.HostDiskPartitionInfo ComputeDiskPartitionInfoForResize(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostScsiDiskPartition partition, Evteto.Calderex.Vim.HostDiskPartitionBlockRange blockRange, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfoForResize(_this, partition, blockRange, partitionFormat);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostDiskPartitionInfo> ComputeDiskPartitionInfoForResizeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostScsiDiskPartition partition, Evteto.Calderex.Vim.HostDiskPartitionBlockRange blockRange, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfoForResizeAsync(_this, partition, blockRange, partitionFormat);
        }

        /// <summary>
        /// Returns nothing. The device path and spec go to the channel unchanged, and a failure
        /// shows up only as an exception from the channel.
        /// </summary>
        public void UpdateDiskPartitions(Evteto.Calderex.Vim.ManagedObjectReference _this, string devicePath, Evteto.Calderex.Vim.HostDiskPartitionSpec spec) {
            base.Channel.UpdateDiskPartitions(_this, devicePath, spec);
        }

        public System.Threading.Tasks.Task UpdateDiskPartitionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string devicePath, Evteto.Calderex.Vim.HostDiskPartitionSpec spec) {
            return base.Channel.UpdateDiskPartitionsAsync(_this, devicePath, spec);
        }

        /// <summary>
        /// Returns the HostVmfsVolume object that the channel produces from the create spec,
        /// without reading or checking it.
        /// </summary>
        public Evteto.Calderex.Vim.HostVmfsVolume FormatVmfs(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostVmfsSpec createSpec) {
            return base.Channel.FormatVmfs(_this, createSpec);
        }

        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostVmfsVolume> FormatVmfsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostVmfsSpec createSpec) {
            return base.Channel.FormatVmfsAsync(_this, createSpec);
        }

        /// <summary>
        /// Takes a single uuid string. MountVmfsVolumeEx_Task below takes an array of them and
        /// returns a reference instead of void.
        /// </summary>
        public void MountVmfsVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.MountVmfsVolume(_this, vmfsUuid);
        }

        public System.Threading.Tasks.Task MountVmfsVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            return base.Channel.MountVmfsVolumeAsync(_this, vmfsUuid);
        }

        public void UnmountVmfsVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.UnmountVmfsVolume(_this, vmfsUuid);
        }

        public System.Threading.Tasks.Task UnmountVmfsVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            return base.Channel.UnmountVmfsVolumeAsync(_this, vmfsUuid);
        }

        /// <summary>
        /// Same explicit-member pattern as the others: the request goes in unchanged and the whole
        /// response comes back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskResponse Evteto.Calderex.Vim.VimPortType.UnmountVmfsVolumeEx_Task(Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmountVmfsVolumeEx_Task(request);
        }

        /// <summary>
        /// Wraps the uuid array in an UnmountVmfsVolumeEx_TaskRequest and returns only returnval.
        /// The array is placed in the request as the same object.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UnmountVmfsVolumeEx_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).UnmountVmfsVolumeEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskResponse> Evteto.Calderex.Vim.VimPortType.UnmountVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmountVmfsVolumeEx_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same request as the blocking overload, but leaves unwrapping of returnval to
        /// the caller after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskResponse> UnmountVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.UnmountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UnmountVmfsVolumeEx_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskResponse Evteto.Calderex.Vim.VimPortType.MountVmfsVolumeEx_Task(Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.MountVmfsVolumeEx_Task(request);
        }

        /// <summary>
        /// Mirrors UnmountVmfsVolumeEx_Task in shape: the same reference and uuid array fields, but
        /// a different request type and a different explicit member, so the two cannot be swapped
        /// by passing one request to the other.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference MountVmfsVolumeEx_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).MountVmfsVolumeEx_Task(inValue);
            return retVal.returnval;
        }
    }
}
