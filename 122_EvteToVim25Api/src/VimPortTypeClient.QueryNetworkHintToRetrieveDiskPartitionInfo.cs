/*
 * Sends one group of VimPortType operations to the channel that ClientBase<VimPortType> supplies.
 * Each operation comes in a blocking form and in a Begin/End asynchronous pair. Most methods pass
 * their arguments straight to base.Channel and return whatever it returns. Operations whose
 * contract uses wrapped request and response messages have two layers. A hidden explicit interface
 * member sends the whole message object. A public overload packs loose arguments into a new
 * request, calls that member through a VimPortType cast, and returns only the response's
 * returnval.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace EvteTo.Vim25Api {
   public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
      /// <summary>
      /// Explicit interface implementation, so it can only be reached through a VimPortType
      /// reference. The Advanced browsable state keeps it out of default IntelliSense listings. It
      /// returns the whole QueryNetworkHintResponse message as the channel produced it.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      QueryNetworkHintResponse VimPortType.EndQueryNetworkHint(System.IAsyncResult result) {
         return base.Channel.EndQueryNetworkHint(result);
      }
      /// <summary>
      /// Public counterpart that returns only the returnval array. It must be given the
      /// IAsyncResult that the matching Begin call returned, because that object identifies which
      /// pending call to complete.
      /// </summary>
      public PhysicalNicHintInfo[] EndQueryNetworkHint(System.IAsyncResult result) {
         // The cast is required. This method and the explicit one have the same parameter list and
         // differ only in return type, so an uncast this.EndQueryNetworkHint(result) would bind to
         // this public method and call itself until the stack overflows.
         QueryNetworkHintResponse retVal8 = ((VimPortType)(this)).EndQueryNetworkHint(result);
         // returnval is handed back as is. Nothing here turns a null returnval into an empty
         // array, so callers should check for null.
         return retVal8.returnval;
      }
      /// <summary>
      /// Direct pass-through: the channel operation already takes loose arguments, so no request
      /// object is built and the string result is returned unchanged. No argument is validated on
      /// this side, and nulls reach the channel as given.
      /// </summary>
      public string AddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
         return base.Channel.AddVirtualNic(_this, portgroup, nic);
      }
      /// <summary>
      /// Asynchronous form: it starts the call and returns at once. The channel invokes callback
      /// when the operation finishes, and asyncState travels unchanged to the returned
      /// IAsyncResult's AsyncState.
      /// </summary>
      public System.IAsyncResult BeginAddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginAddVirtualNic(_this, portgroup, nic, callback, asyncState);
      }
      /// <summary>
      /// Completes the call started by BeginAddVirtualNic and blocks if that call has not finished
      /// yet. An exception from the operation is thrown here, not from Begin, because nothing in
      /// these methods catches it.
      /// </summary>
      public string EndAddVirtualNic(System.IAsyncResult result) {
         return base.Channel.EndAddVirtualNic(result);
      }
      /// <summary>
      /// Void operations give the caller no result, so the only sign of success is that the channel
      /// call returns without throwing.
      /// </summary>
      public void RemoveVirtualNic(ManagedObjectReference _this, string device) {
         base.Channel.RemoveVirtualNic(_this, device);
      }
      public System.IAsyncResult BeginRemoveVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRemoveVirtualNic(_this, device, callback, asyncState);
      }
      /// <summary>
      /// The End call for a void operation must still be made. It is the point where a failed
      /// remote call becomes visible as an exception.
      /// </summary>
      public void EndRemoveVirtualNic(System.IAsyncResult result) {
         base.Channel.EndRemoveVirtualNic(result);
      }
      /// <summary>
      /// Both the device name and the full HostVirtualNicSpec are forwarded untouched. Nothing here
      /// reads or adjusts the spec's contents.
      /// </summary>
      public void UpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
         base.Channel.UpdateVirtualNic(_this, device, nic);
      }
      public System.IAsyncResult BeginUpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUpdateVirtualNic(_this, device, nic, callback, asyncState);
      }
      public void EndUpdateVirtualNic(System.IAsyncResult result) {
         base.Channel.EndUpdateVirtualNic(result);
      }
      /// <summary>
      /// The ServiceConsole methods below have the same argument shapes as the plain virtual NIC
      /// methods above. Each is forwarded to its own channel operation of the same name.
      /// </summary>
      public string AddServiceConsoleVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
         return base.Channel.AddServiceConsoleVirtualNic(_this, portgroup, nic);
      }
      public System.IAsyncResult BeginAddServiceConsoleVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginAddServiceConsoleVirtualNic(_this, portgroup, nic, callback, asyncState);
      }
      public string EndAddServiceConsoleVirtualNic(System.IAsyncResult result) {
         return base.Channel.EndAddServiceConsoleVirtualNic(result);
      }
      public void RemoveServiceConsoleVirtualNic(ManagedObjectReference _this, string device) {
         base.Channel.RemoveServiceConsoleVirtualNic(_this, device);
      }
      public System.IAsyncResult BeginRemoveServiceConsoleVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRemoveServiceConsoleVirtualNic(_this, device, callback, asyncState);
      }
      public void EndRemoveServiceConsoleVirtualNic(System.IAsyncResult result) {
         base.Channel.EndRemoveServiceConsoleVirtualNic(result);
      }
      public void UpdateServiceConsoleVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
         base.Channel.UpdateServiceConsoleVirtualNic(_this, device, nic);
      }
      public System.IAsyncResult BeginUpdateServiceConsoleVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUpdateServiceConsoleVirtualNic(_this, device, nic, callback, asyncState);
      }
      public void EndUpdateServiceConsoleVirtualNic(System.IAsyncResult result) {
         base.Channel.EndUpdateServiceConsoleVirtualNic(result);
      }
      public void RestartServiceConsoleVirtualNic(ManagedObjectReference _this, string device) {
         base.Channel.RestartServiceConsoleVirtualNic(_this, device);
      }
      public System.IAsyncResult BeginRestartServiceConsoleVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRestartServiceConsoleVirtualNic(_this, device, callback, asyncState);
      }
      public void EndRestartServiceConsoleVirtualNic(System.IAsyncResult result) {
         base.Channel.EndRestartServiceConsoleVirtualNic(result);
      }
      /// <summary>
      /// Only the target reference is sent; there is no other payload and no result.
      /// </summary>
      public void RefreshNetworkSystem(ManagedObjectReference _this) {
         base.Channel.RefreshNetworkSystem(_this);
      }
      public System.IAsyncResult BeginRefreshNetworkSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRefreshNetworkSystem(_this, callback, asyncState);
      }
      public void EndRefreshNetworkSystem(System.IAsyncResult result) {
         base.Channel.EndRefreshNetworkSystem(result);
      }
      /// <summary>
      /// Methods whose names end in _Task return the ManagedObjectReference from the reply straight
      /// away. Nothing here waits on that reference or inspects it.
      /// </summary>
      public ManagedObjectReference CreateNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceCreateSpec createSpec) {
         return base.Channel.CreateNvdimmNamespace_Task(_this, createSpec);
      }
      public System.IAsyncResult BeginCreateNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceCreateSpec createSpec, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginCreateNvdimmNamespace_Task(_this, createSpec, callback, asyncState);
      }
      /// <summary>
      /// Gives the same kind of reference the blocking CreateNvdimmNamespace_Task would return, but
      /// only once the asynchronous call has completed.
      /// </summary>
      public ManagedObjectReference EndCreateNvdimmNamespace_Task(System.IAsyncResult result) {
         return base.Channel.EndCreateNvdimmNamespace_Task(result);
      }
      public ManagedObjectReference CreateNvdimmPMemNamespace_Task(ManagedObjectReference _this, NvdimmPMemNamespaceCreateSpec createSpec) {
         return base.Channel.CreateNvdimmPMemNamespace_Task(_this, createSpec);
      }
      public System.IAsyncResult BeginCreateNvdimmPMemNamespace_Task(ManagedObjectReference _this, NvdimmPMemNamespaceCreateSpec createSpec, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginCreateNvdimmPMemNamespace_Task(_this, createSpec, callback, asyncState);
      }
      public ManagedObjectReference EndCreateNvdimmPMemNamespace_Task(System.IAsyncResult result) {
         return base.Channel.EndCreateNvdimmPMemNamespace_Task(result);
      }
      public ManagedObjectReference DeleteNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceDeleteSpec deleteSpec) {
         return base.Channel.DeleteNvdimmNamespace_Task(_this, deleteSpec);
      }
      public System.IAsyncResult BeginDeleteNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceDeleteSpec deleteSpec, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginDeleteNvdimmNamespace_Task(_this, deleteSpec, callback, asyncState);
      }
      public ManagedObjectReference EndDeleteNvdimmNamespace_Task(System.IAsyncResult result) {
         return base.Channel.EndDeleteNvdimmNamespace_Task(result);
      }
      /// <summary>
      /// Unlike the other NVDIMM calls here, this one carries no spec; only _this is sent.
      /// </summary>
      public ManagedObjectReference DeleteNvdimmBlockNamespaces_Task(ManagedObjectReference _this) {
         return base.Channel.DeleteNvdimmBlockNamespaces_Task(_this);
      }
      public System.IAsyncResult BeginDeleteNvdimmBlockNamespaces_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginDeleteNvdimmBlockNamespaces_Task(_this, callback, asyncState);
      }
      public ManagedObjectReference EndDeleteNvdimmBlockNamespaces_Task(System.IAsyncResult result) {
         return base.Channel.EndDeleteNvdimmBlockNamespaces_Task(result);
      }
      /// <summary>
      /// Wrapped-message layer for CheckHostPatch_Task. The request object goes to the channel
      /// whole, and the whole response object comes back.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      CheckHostPatch_TaskResponse VimPortType.CheckHostPatch_Task(CheckHostPatch_TaskRequest request) {
         return base.Channel.CheckHostPatch_Task(request);
      }
      /// <summary>
      /// Builds a new CheckHostPatch_TaskRequest on every call, so concurrent calls never share a
      /// request instance. The arrays are stored by reference, not copied, so the request holds the
      /// caller's own array objects.
      /// </summary>
      public ManagedObjectReference CheckHostPatch_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec) {
         CheckHostPatch_TaskRequest inValue = new CheckHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.spec = spec;
         // Going through the interface is the only way to reach an explicit implementation from
         // inside the class. The public overload here takes four arguments, so it cannot accept
         // the request object.
         CheckHostPatch_TaskResponse retVal9 = ((VimPortType)(this)).CheckHostPatch_Task(inValue);
         // Only returnval is passed out; the rest of the response object is dropped at this point.
         return retVal9.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginCheckHostPatch_Task(CheckHostPatch_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginCheckHostPatch_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginCheckHostPatch_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         // Packs the request the same way as the blocking overload. The four references are
         // captured when Begin is called, but the arrays stay the caller's objects.
         CheckHostPatch_TaskRequest inValue = new CheckHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.spec = spec;
         // Returns the channel's IAsyncResult unchanged, which is exactly what
         // EndCheckHostPatch_Task needs later.
         return ((VimPortType)(this)).BeginCheckHostPatch_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      CheckHostPatch_TaskResponse VimPortType.EndCheckHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndCheckHostPatch_Task(result);
      }
      public ManagedObjectReference EndCheckHostPatch_Task(System.IAsyncResult result) {
         // The cast is needed for the same reason as in EndQueryNetworkHint. Both End members take
         // a single IAsyncResult, so without the cast the call would resolve to this method
         // itself.
         CheckHostPatch_TaskResponse retVal10 = ((VimPortType)(this)).EndCheckHostPatch_Task(result);
         return retVal10.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      ScanHostPatch_TaskResponse VimPortType.ScanHostPatch_Task(ScanHostPatch_TaskRequest request) {
         return base.Channel.ScanHostPatch_Task(request);
      }
      /// <summary>
      /// Takes a repository locator and an array of update IDs instead of URL lists, but is packed
      /// and unwrapped the same way as CheckHostPatch_Task.
      /// </summary>
      public ManagedObjectReference ScanHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID) {
         ScanHostPatch_TaskRequest inValue = new ScanHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.repository = repository;
         inValue.updateID = updateID;
         ScanHostPatch_TaskResponse retVal11 = ((VimPortType)(this)).ScanHostPatch_Task(inValue);
         return retVal11.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginScanHostPatch_Task(ScanHostPatch_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginScanHostPatch_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginScanHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID, System.AsyncCallback callback, object asyncState) {
         ScanHostPatch_TaskRequest inValue = new ScanHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.repository = repository;
         inValue.updateID = updateID;
         return ((VimPortType)(this)).BeginScanHostPatch_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      ScanHostPatch_TaskResponse VimPortType.EndScanHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndScanHostPatch_Task(result);
      }
      public ManagedObjectReference EndScanHostPatch_Task(System.IAsyncResult result) {
         ScanHostPatch_TaskResponse retVal12 = ((VimPortType)(this)).EndScanHostPatch_Task(result);
         return retVal12.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      ScanHostPatchV2_TaskResponse VimPortType.ScanHostPatchV2_Task(ScanHostPatchV2_TaskRequest request) {
         return base.Channel.ScanHostPatchV2_Task(request);
      }
      /// <summary>
      /// Takes the same four inputs as CheckHostPatch_Task and builds its own
      /// ScanHostPatchV2_TaskRequest from them.
      /// </summary>
      public ManagedObjectReference ScanHostPatchV2_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec) {
         ScanHostPatchV2_TaskRequest inValue = new ScanHostPatchV2_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.spec = spec;
         ScanHostPatchV2_TaskResponse retVal13 = ((VimPortType)(this)).ScanHostPatchV2_Task(inValue);
         return retVal13.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginScanHostPatchV2_Task(ScanHostPatchV2_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginScanHostPatchV2_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginScanHostPatchV2_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         ScanHostPatchV2_TaskRequest inValue = new ScanHostPatchV2_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.spec = spec;
         return ((VimPortType)(this)).BeginScanHostPatchV2_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      ScanHostPatchV2_TaskResponse VimPortType.EndScanHostPatchV2_Task(System.IAsyncResult result) {
         return base.Channel.EndScanHostPatchV2_Task(result);
      }
      public ManagedObjectReference EndScanHostPatchV2_Task(System.IAsyncResult result) {
         // Same cast-and-unwrap step as the other End overloads, here for the
         // ScanHostPatchV2_TaskResponse.
         ScanHostPatchV2_TaskResponse retVal14 = ((VimPortType)(this)).EndScanHostPatchV2_Task(result);
         return retVal14.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      StageHostPatch_TaskResponse VimPortType.StageHostPatch_Task(StageHostPatch_TaskRequest request) {
         return base.Channel.StageHostPatch_Task(request);
      }
      /// <summary>
      /// Adds vibUrls to the two other URL lists. The order of the field assignments does not
      /// matter, because every field is set before the request is sent.
      /// </summary>
      public ManagedObjectReference StageHostPatch_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec) {
         StageHostPatch_TaskRequest inValue = new StageHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.vibUrls = vibUrls;
         inValue.spec = spec;
         StageHostPatch_TaskResponse retVal15 = ((VimPortType)(this)).StageHostPatch_Task(inValue);
         return retVal15.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginStageHostPatch_Task(StageHostPatch_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginStageHostPatch_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginStageHostPatch_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         StageHostPatch_TaskRequest inValue = new StageHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.vibUrls = vibUrls;
         inValue.spec = spec;
         return ((VimPortType)(this)).BeginStageHostPatch_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      StageHostPatch_TaskResponse VimPortType.EndStageHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndStageHostPatch_Task(result);
      }
      public ManagedObjectReference EndStageHostPatch_Task(System.IAsyncResult result) {
         StageHostPatch_TaskResponse retVal16 = ((VimPortType)(this)).EndStageHostPatch_Task(result);
         return retVal16.returnval;
      }
      /// <summary>
      /// Unlike its V2 form below, this is a direct pass-through: the channel takes updateID as a
      /// single string and force as a bool, with no request wrapper.
      /// </summary>
      public ManagedObjectReference InstallHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string updateID, bool force) {
         return base.Channel.InstallHostPatch_Task(_this, repository, updateID, force);
      }
      public System.IAsyncResult BeginInstallHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string updateID, bool force, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginInstallHostPatch_Task(_this, repository, updateID, force, callback, asyncState);
      }
      public ManagedObjectReference EndInstallHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndInstallHostPatch_Task(result);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      InstallHostPatchV2_TaskResponse VimPortType.InstallHostPatchV2_Task(InstallHostPatchV2_TaskRequest request) {
         return base.Channel.InstallHostPatchV2_Task(request);
      }
      /// <summary>
      /// V2 form: takes the same five inputs as StageHostPatch_Task and packs them into an
      /// InstallHostPatchV2_TaskRequest.
      /// </summary>
      public ManagedObjectReference InstallHostPatchV2_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec) {
         InstallHostPatchV2_TaskRequest inValue = new InstallHostPatchV2_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.vibUrls = vibUrls;
         inValue.spec = spec;
         InstallHostPatchV2_TaskResponse retVal17 = ((VimPortType)(this)).InstallHostPatchV2_Task(inValue);
         return retVal17.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginInstallHostPatchV2_Task(InstallHostPatchV2_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginInstallHostPatchV2_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginInstallHostPatchV2_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         InstallHostPatchV2_TaskRequest inValue = new InstallHostPatchV2_TaskRequest();
         inValue._this = _this;
         inValue.metaUrls = metaUrls;
         inValue.bundleUrls = bundleUrls;
         inValue.vibUrls = vibUrls;
         inValue.spec = spec;
         return ((VimPortType)(this)).BeginInstallHostPatchV2_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      InstallHostPatchV2_TaskResponse VimPortType.EndInstallHostPatchV2_Task(System.IAsyncResult result) {
         return base.Channel.EndInstallHostPatchV2_Task(result);
      }
      public ManagedObjectReference EndInstallHostPatchV2_Task(System.IAsyncResult result) {
         // Completes the V2 install call and returns only the ManagedObjectReference held in
         // returnval.
         InstallHostPatchV2_TaskResponse retVal18 = ((VimPortType)(this)).EndInstallHostPatchV2_Task(result);
         return retVal18.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      UninstallHostPatch_TaskResponse VimPortType.UninstallHostPatch_Task(UninstallHostPatch_TaskRequest request) {
         return base.Channel.UninstallHostPatch_Task(request);
      }
      /// <summary>
      /// bulletinIds and spec go into the request next to _this. An empty or null array is
      /// forwarded exactly as given.
      /// </summary>
      public ManagedObjectReference UninstallHostPatch_Task(ManagedObjectReference _this, string[] bulletinIds, HostPatchManagerPatchManagerOperationSpec spec) {
         UninstallHostPatch_TaskRequest inValue = new UninstallHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.bulletinIds = bulletinIds;
         inValue.spec = spec;
         UninstallHostPatch_TaskResponse retVal19 = ((VimPortType)(this)).UninstallHostPatch_Task(inValue);
         return retVal19.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginUninstallHostPatch_Task(UninstallHostPatch_TaskRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUninstallHostPatch_Task(request, callback, asyncState);
      }
      public System.IAsyncResult BeginUninstallHostPatch_Task(ManagedObjectReference _this, string[] bulletinIds, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         UninstallHostPatch_TaskRequest inValue = new UninstallHostPatch_TaskRequest();
         inValue._this = _this;
         inValue.bulletinIds = bulletinIds;
         inValue.spec = spec;
         return ((VimPortType)(this)).BeginUninstallHostPatch_Task(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      UninstallHostPatch_TaskResponse VimPortType.EndUninstallHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndUninstallHostPatch_Task(result);
      }
      public ManagedObjectReference EndUninstallHostPatch_Task(System.IAsyncResult result) {
         UninstallHostPatch_TaskResponse retVal20 = ((VimPortType)(this)).EndUninstallHostPatch_Task(result);
         return retVal20.returnval;
      }
      /// <summary>
      /// Direct pass-through; the spec is the only input besides the target.
      /// </summary>
      public ManagedObjectReference QueryHostPatch_Task(ManagedObjectReference _this, HostPatchManagerPatchManagerOperationSpec spec) {
         return base.Channel.QueryHostPatch_Task(_this, spec);
      }
      public System.IAsyncResult BeginQueryHostPatch_Task(ManagedObjectReference _this, HostPatchManagerPatchManagerOperationSpec spec, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginQueryHostPatch_Task(_this, spec, callback, asyncState);
      }
      public ManagedObjectReference EndQueryHostPatch_Task(System.IAsyncResult result) {
         return base.Channel.EndQueryHostPatch_Task(result);
      }
      /// <summary>
      /// The simplest shape in this group: a target reference in, no result out, with Begin/End
      /// forms that follow the same pattern.
      /// </summary>
      public void Refresh(ManagedObjectReference _this) {
         base.Channel.Refresh(_this);
      }
      public System.IAsyncResult BeginRefresh(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRefresh(_this, callback, asyncState);
      }
      public void EndRefresh(System.IAsyncResult result) {
         base.Channel.EndRefresh(result);
      }
      /// <summary>
      /// Wrapped form whose response carries no value that the public overload uses.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      UpdatePassthruConfigResponse VimPortType.UpdatePassthruConfig(UpdatePassthruConfigRequest request) {
         return base.Channel.UpdatePassthruConfig(request);
      }
      /// <summary>
      /// Returns void: the UpdatePassthruConfigResponse from the explicit member is discarded, so
      /// finishing without an exception is the only sign of success.
      /// </summary>
      public void UpdatePassthruConfig(ManagedObjectReference _this, HostPciPassthruConfig[] config) {
         UpdatePassthruConfigRequest inValue = new UpdatePassthruConfigRequest();
         inValue._this = _this;
         inValue.config = config;
         ((VimPortType)(this)).UpdatePassthruConfig(inValue);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginUpdatePassthruConfig(UpdatePassthruConfigRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUpdatePassthruConfig(request, callback, asyncState);
      }
      /// <summary>
      /// Packs the request in the same way as the blocking overload above, then starts the call
      /// through the interface.
      /// </summary>
      public System.IAsyncResult BeginUpdatePassthruConfig(ManagedObjectReference _this, HostPciPassthruConfig[] config, System.AsyncCallback callback, object asyncState) {
         UpdatePassthruConfigRequest inValue = new UpdatePassthruConfigRequest();
         inValue._this = _this;
         inValue.config = config;
         return ((VimPortType)(this)).BeginUpdatePassthruConfig(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      UpdatePassthruConfigResponse VimPortType.EndUpdatePassthruConfig(System.IAsyncResult result) {
         return base.Channel.EndUpdatePassthruConfig(result);
      }
      /// <summary>
      /// Calls the explicit End through the interface and discards the response. The cast prevents
      /// self-recursion, because both members take one IAsyncResult. The call is still needed to
      /// observe completion and any failure.
      /// </summary>
      public void EndUpdatePassthruConfig(System.IAsyncResult result) {
         ((VimPortType)(this)).EndUpdatePassthruConfig(result);
      }
      /// <summary>
      /// key is an int passed straight through; no range check happens on this side.
      /// </summary>
      public void ConfigurePowerPolicy(ManagedObjectReference _this, int key) {
         base.Channel.ConfigurePowerPolicy(_this, key);
      }
      public System.IAsyncResult BeginConfigurePowerPolicy(ManagedObjectReference _this, int key, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginConfigurePowerPolicy(_this, key, callback, asyncState);
      }
      public void EndConfigurePowerPolicy(System.IAsyncResult result) {
         base.Channel.EndConfigurePowerPolicy(result);
      }
      /// <summary>
      /// id and policy are plain strings forwarded unchanged. The service methods that follow
      /// identify their target service by the same kind of id string.
      /// </summary>
      public void UpdateServicePolicy(ManagedObjectReference _this, string id, string policy) {
         base.Channel.UpdateServicePolicy(_this, id, policy);
      }
      public System.IAsyncResult BeginUpdateServicePolicy(ManagedObjectReference _this, string id, string policy, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUpdateServicePolicy(_this, id, policy, callback, asyncState);
      }
      public void EndUpdateServicePolicy(System.IAsyncResult result) {
         base.Channel.EndUpdateServicePolicy(result);
      }
      public void StartService(ManagedObjectReference _this, string id) {
         base.Channel.StartService(_this, id);
      }
      public System.IAsyncResult BeginStartService(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginStartService(_this, id, callback, asyncState);
      }
      public void EndStartService(System.IAsyncResult result) {
         base.Channel.EndStartService(result);
      }
      public void StopService(ManagedObjectReference _this, string id) {
         base.Channel.StopService(_this, id);
      }
      public System.IAsyncResult BeginStopService(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginStopService(_this, id, callback, asyncState);
      }
      public void EndStopService(System.IAsyncResult result) {
         base.Channel.EndStopService(result);
      }
      public void RestartService(ManagedObjectReference _this, string id) {
         base.Channel.RestartService(_this, id);
      }
      public System.IAsyncResult BeginRestartService(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRestartService(_this, id, callback, asyncState);
      }
      public void EndRestartService(System.IAsyncResult result) {
         base.Channel.EndRestartService(result);
      }
      /// <summary>
      /// Same shape as Start, Stop and Restart: target plus id, with no result.
      /// </summary>
      public void UninstallService(ManagedObjectReference _this, string id) {
         base.Channel.UninstallService(_this, id);
      }
      public System.IAsyncResult BeginUninstallService(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginUninstallService(_this, id, callback, asyncState);
      }
      public void EndUninstallService(System.IAsyncResult result) {
         base.Channel.EndUninstallService(result);
      }
      /// <summary>
      /// Sends only the target reference; any change it causes can only be seen through other
      /// calls.
      /// </summary>
      public void RefreshServices(ManagedObjectReference _this) {
         base.Channel.RefreshServices(_this);
      }
      public System.IAsyncResult BeginRefreshServices(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRefreshServices(_this, callback, asyncState);
      }
      public void EndRefreshServices(System.IAsyncResult result) {
         base.Channel.EndRefreshServices(result);
      }
      /// <summary>
      /// The whole HostSnmpConfigSpec is sent as a single argument without any change on this side.
      /// </summary>
      public void ReconfigureSnmpAgent(ManagedObjectReference _this, HostSnmpConfigSpec spec) {
         base.Channel.ReconfigureSnmpAgent(_this, spec);
      }
      public System.IAsyncResult BeginReconfigureSnmpAgent(ManagedObjectReference _this, HostSnmpConfigSpec spec, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginReconfigureSnmpAgent(_this, spec, callback, asyncState);
      }
      public void EndReconfigureSnmpAgent(System.IAsyncResult result) {
         base.Channel.EndReconfigureSnmpAgent(result);
      }
      /// <summary>
      /// Only the target reference is sent; the operation returns nothing to the caller.
      /// </summary>
      public void SendTestNotification(ManagedObjectReference _this) {
         base.Channel.SendTestNotification(_this);
      }
      public System.IAsyncResult BeginSendTestNotification(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginSendTestNotification(_this, callback, asyncState);
      }
      public void EndSendTestNotification(System.IAsyncResult result) {
         base.Channel.EndSendTestNotification(result);
      }
      /// <summary>
      /// Wrapped-message member for RetrieveDiskPartitionInfo. Its response holds the partition
      /// info array in returnval.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      RetrieveDiskPartitionInfoResponse VimPortType.RetrieveDiskPartitionInfo(RetrieveDiskPartitionInfoRequest request) {
         return base.Channel.RetrieveDiskPartitionInfo(request);
      }
      /// <summary>
      /// devicePath is an array, so one call can ask about several devices. The result array is
      /// returned without being checked against devicePath. For example, passing two paths returns
      /// whatever array the reply holds, and this method never checks that it has two entries or
      /// that they are in the same order.
      /// </summary>
      public HostDiskPartitionInfo[] RetrieveDiskPartitionInfo(ManagedObjectReference _this, string[] devicePath) {
         RetrieveDiskPartitionInfoRequest inValue = new RetrieveDiskPartitionInfoRequest();
         inValue._this = _this;
         inValue.devicePath = devicePath;
         RetrieveDiskPartitionInfoResponse retVal21 = ((VimPortType)(this)).RetrieveDiskPartitionInfo(inValue);
         // A null returnval is passed through as null, the same as in the other wrapped overloads.
         return retVal21.returnval;
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      System.IAsyncResult VimPortType.BeginRetrieveDiskPartitionInfo(RetrieveDiskPartitionInfoRequest request, System.AsyncCallback callback, object asyncState) {
         return base.Channel.BeginRetrieveDiskPartitionInfo(request, callback, asyncState);
      }
      /// <summary>
      /// Packs _this and devicePath into a fresh request before starting, just as the blocking
      /// overload does.
      /// </summary>
      public System.IAsyncResult BeginRetrieveDiskPartitionInfo(ManagedObjectReference _this, string[] devicePath, System.AsyncCallback callback, object asyncState) {
         RetrieveDiskPartitionInfoRequest inValue = new RetrieveDiskPartitionInfoRequest();
         inValue._this = _this;
         inValue.devicePath = devicePath;
         return ((VimPortType)(this)).BeginRetrieveDiskPartitionInfo(inValue, callback, asyncState);
      }
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      RetrieveDiskPartitionInfoResponse VimPortType.EndRetrieveDiskPartitionInfo(System.IAsyncResult result) {
         return base.Channel.EndRetrieveDiskPartitionInfo(result);
      }
      public HostDiskPartitionInfo[] EndRetrieveDiskPartitionInfo(System.IAsyncResult result) {
         // The cast is needed for the same self-recursion reason as the other End overloads. The
         // method returns the same array the blocking form would have returned.
         RetrieveDiskPartitionInfoResponse retVal22 = ((VimPortType)(this)).EndRetrieveDiskPartitionInfo(result);
         return retVal22.returnval;
      }
   }
}
