/*
 * Wraps a set of remote service operations so callers can invoke them with plain arguments, either
 * blocking or returning a Task. Two shapes appear. Some operations take flat parameters and
 * forward them straight to the WCF channel that ClientBase exposes as Channel. Others pack their
 * arguments into a request object, send it through an explicit VimPortType implementation that
 * forwards to the same channel, and then unwrap returnval on the blocking path. The async
 * request-object overloads hand back the whole response, so the caller reads returnval after
 * awaiting. The methods keep no state of their own and run in no required order.
 */
namespace Evteto.Calderex.Vim
{
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType
    {

        /// <summary>
        /// Packs both arguments into a fresh ResetListViewRequest and sends it through the
        /// interface-typed call. The Task yields the whole ResetListViewResponse rather than an
        /// unwrapped value, so a caller wanting a result reads it from the response after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<ResetListViewResponse> ResetListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj)
        {
            ResetListViewRequest inValue = new ResetListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            // The cast to VimPortType is what makes the call bind to the interface overload that
            // takes the request object. Every request-object wrapper below uses the same cast.
            return ((VimPortType)(this)).ResetListViewAsync(inValue);
        }

        /// <summary>
        /// Forwards both references to the channel unchanged. It returns nothing, so the only sign
        /// of failure is an exception from the channel, and nothing here catches it.
        /// </summary>
        public void ResetListViewFromView(ManagedObjectReference _this, ManagedObjectReference view)
        {
            base.Channel.ResetListViewFromView(_this, view);
        }

        /// <summary>
        /// The method is not marked async and returns the channel's Task directly. An exception the
        /// channel throws before it produces the Task therefore escapes from this call at once,
        /// while a failure of the operation itself shows up when the Task is awaited. The other
        /// Task-returning pass-throughs behave the same way.
        /// </summary>
        public System.Threading.Tasks.Task ResetListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view)
        {
            return base.Channel.ResetListViewFromViewAsync(_this, view);
        }

        /// <summary>
        /// Sends only the target reference and keeps nothing afterwards, so the caller must not
        /// keep using a reference that was destroyed.
        /// </summary>
        public void DestroyView(ManagedObjectReference _this)
        {
            base.Channel.DestroyView(_this);
        }

        public System.Threading.Tasks.Task DestroyViewAsync(ManagedObjectReference _this)
        {
            return base.Channel.DestroyViewAsync(_this);
        }

        /// <summary>
        /// Returns the ManagedObjectReference exactly as the channel gives it back, with no wrapper
        /// or check.
        /// </summary>
        public ManagedObjectReference CreateInventoryView(ManagedObjectReference _this)
        {
            return base.Channel.CreateInventoryView(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> CreateInventoryViewAsync(ManagedObjectReference _this)
        {
            return base.Channel.CreateInventoryViewAsync(_this);
        }

        /// <summary>
        /// As an explicit implementation, this member can be called only through a
        /// VimPortType-typed reference, and the EditorBrowsable Advanced attribute keeps it out of
        /// normal IntelliSense listings. It forwards the prepared request object to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateContainerViewResponse VimPortType.CreateContainerView(CreateContainerViewRequest request)
        {
            return base.Channel.CreateContainerView(request);
        }

        /// <summary>
        /// Builds the request from the four arguments and returns only the response's returnval.
        /// For example, CreateContainerView(svc, folder, types, true) sends a request with
        /// container = folder, type = types and recursive = true, and then returns
        /// response.returnval.
        /// </summary>
        public ManagedObjectReference CreateContainerView(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive)
        {
            CreateContainerViewRequest inValue = new CreateContainerViewRequest();
            inValue._this = _this;
            inValue.container = container;
            // Stores the caller's array itself, not a copy, because arrays are reference types.
            // Changing the array after this line changes what the request holds.
            inValue.type = type;
            inValue.recursive = recursive;
            // The call blocks until the channel returns the response or throws. A failure reaches
            // the caller as an exception, and nothing here catches it.
            CreateContainerViewResponse retVal = ((VimPortType)(this)).CreateContainerView(inValue);
            // Only returnval leaves this method, and any other content of the response is dropped
            // on this path.
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateContainerViewResponse> VimPortType.CreateContainerViewAsync(CreateContainerViewRequest request)
        {
            return base.Channel.CreateContainerViewAsync(request);
        }

        /// <summary>
        /// Unlike the blocking overload, this returns Task&lt;CreateContainerViewResponse&gt; and
        /// does not unwrap it. After awaiting, callers need .returnval to get the same reference
        /// the blocking version returns.
        /// </summary>
        public System.Threading.Tasks.Task<CreateContainerViewResponse> CreateContainerViewAsync(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive)
        {
            CreateContainerViewRequest inValue = new CreateContainerViewRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.type = type;
            inValue.recursive = recursive;
            return ((VimPortType)(this)).CreateContainerViewAsync(inValue);
        }
        /// <summary>
        /// Explicit interface entry point for the list-view creation request. Only a
        /// VimPortType-typed reference can reach it, and it passes the request object to the
        /// channel as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateListViewResponse VimPortType.CreateListView(CreateListViewRequest request)
        {
            return base.Channel.CreateListView(request);
        }

        /// <summary>
        /// Wraps the reference and the array in a CreateListViewRequest, sends it through the
        /// explicit interface member, and returns the reference held in the response's returnval.
        /// </summary>
        public ManagedObjectReference CreateListView(ManagedObjectReference _this, ManagedObjectReference[] obj)
        {
            CreateListViewRequest inValue = new CreateListViewRequest();
            inValue._this = _this;
            // No check is made on obj. A null or empty array is placed in the request as it is,
            // and whatever the service does with it comes back through the channel.
            inValue.obj = obj;
            CreateListViewResponse retVal = ((VimPortType)(this)).CreateListView(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateListViewResponse> VimPortType.CreateListViewAsync(CreateListViewRequest request)
        {
            return base.Channel.CreateListViewAsync(request);
        }

        /// <summary>
        /// Returns the undecoded response Task. A caller switching from CreateListView to this
        /// overload must add .returnval after the await to keep the same result.
        /// </summary>
        public System.Threading.Tasks.Task<CreateListViewResponse> CreateListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj)
        {
            CreateListViewRequest inValue = new CreateListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            return ((VimPortType)(this)).CreateListViewAsync(inValue);
        }

        /// <summary>
        /// Flat pass-through. The view reference goes to the channel in the second position, after
        /// the target _this, and the returned reference comes back unchanged.
        /// </summary>
        public ManagedObjectReference CreateListViewFromView(ManagedObjectReference _this, ManagedObjectReference view)
        {
            return base.Channel.CreateListViewFromView(_this, view);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> CreateListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view)
        {
            return base.Channel.CreateListViewFromViewAsync(_this, view);
        }

        /// <summary>
        /// Explicit interface member for guest customization. It forwards the request object as
        /// built by the public overloads below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CustomizeGuest_TaskResponse VimPortType.CustomizeGuest_Task(CustomizeGuest_TaskRequest request)
        {
            return base.Channel.CustomizeGuest_Task(request);
        }

        /// <summary>
        /// Copies all five arguments into one request, including the auth object and the optional
        /// configParams array. It returns the reference from the response's returnval.
        /// </summary>
        public ManagedObjectReference CustomizeGuest_Task(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, CustomizationSpec spec, OptionValue[] configParams)
        {
            CustomizeGuest_TaskRequest inValue = new CustomizeGuest_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.spec = spec;
            // configParams is assigned without a null or length check, so passing null simply
            // leaves the field null in the outgoing request.
            inValue.configParams = configParams;
            CustomizeGuest_TaskResponse retVal = ((VimPortType)(this)).CustomizeGuest_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CustomizeGuest_TaskResponse> VimPortType.CustomizeGuest_TaskAsync(CustomizeGuest_TaskRequest request)
        {
            return base.Channel.CustomizeGuest_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same request as the blocking overload but returns the whole
        /// CustomizeGuest_TaskResponse in a Task, with no unwrapping.
        /// </summary>
        public System.Threading.Tasks.Task<CustomizeGuest_TaskResponse> CustomizeGuest_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, CustomizationSpec spec, OptionValue[] configParams)
        {
            CustomizeGuest_TaskRequest inValue = new CustomizeGuest_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.spec = spec;
            inValue.configParams = configParams;
            return ((VimPortType)(this)).CustomizeGuest_TaskAsync(inValue);
        }

        /// <summary>
        /// Direct channel call with three flat arguments. The returned reference is handed back
        /// without inspection.
        /// </summary>
        public ManagedObjectReference StartGuestNetwork_Task(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.StartGuestNetwork_Task(_this, vm, auth);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> StartGuestNetwork_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.StartGuestNetwork_TaskAsync(_this, vm, auth);
        }

        /// <summary>
        /// Same shape as the method above: the target, the vm and the auth are forwarded in that
        /// order, and the channel's reference is returned.
        /// </summary>
        public ManagedObjectReference AbortCustomization_Task(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.AbortCustomization_Task(_this, vm, auth);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> AbortCustomization_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.AbortCustomization_TaskAsync(_this, vm, auth);
        }

        /// <summary>
        /// Forwards the host reference and the suppressPowerOn flag unchanged. Any failure comes
        /// back as an exception from the channel.
        /// </summary>
        public ManagedObjectReference RevertToSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn)
        {
            return base.Channel.RevertToSnapshot_Task(_this, host, suppressPowerOn);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> RevertToSnapshot_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn)
        {
            return base.Channel.RevertToSnapshot_TaskAsync(_this, host, suppressPowerOn);
        }

        /// <summary>
        /// removeChildren and consolidate are both bool and are passed by position, so swapping the
        /// two arguments at a call site still compiles but sends the wrong flags.
        /// </summary>
        public ManagedObjectReference RemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren, bool consolidate)
        {
            return base.Channel.RemoveSnapshot_Task(_this, removeChildren, consolidate);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> RemoveSnapshot_TaskAsync(ManagedObjectReference _this, bool removeChildren, bool consolidate)
        {
            return base.Channel.RemoveSnapshot_TaskAsync(_this, removeChildren, consolidate);
        }

        /// <summary>
        /// name and description are both strings and go to the channel in this order. Swapping them
        /// compiles silently, so call sites must keep the order.
        /// </summary>
        public void RenameSnapshot(ManagedObjectReference _this, string name, string description)
        {
            base.Channel.RenameSnapshot(_this, name, description);
        }

        public System.Threading.Tasks.Task RenameSnapshotAsync(ManagedObjectReference _this, string name, string description)
        {
            return base.Channel.RenameSnapshotAsync(_this, name, description);
        }

        /// <summary>
        /// Single-argument pass-through that returns the channel's reference as it is.
        /// </summary>
        public ManagedObjectReference ExportSnapshot(ManagedObjectReference _this)
        {
            return base.Channel.ExportSnapshot(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> ExportSnapshotAsync(ManagedObjectReference _this)
        {
            return base.Channel.ExportSnapshotAsync(_this);
        }

        /// <summary>
        /// Explicit member for the compatibility check. It is reached only through the VimPortType
        /// cast in the wrappers below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckCompatibility_TaskResponse VimPortType.CheckCompatibility_Task(CheckCompatibility_TaskRequest request)
        {
            return base.Channel.CheckCompatibility_Task(request);
        }

        /// <summary>
        /// vm, host and pool share one type, so the compiler cannot catch a swap. Each is copied
        /// into its own named request field, then returnval is unwrapped.
        /// </summary>
        public ManagedObjectReference CheckCompatibility_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckCompatibility_TaskRequest inValue = new CheckCompatibility_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckCompatibility_TaskResponse retVal = ((VimPortType)(this)).CheckCompatibility_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckCompatibility_TaskResponse> VimPortType.CheckCompatibility_TaskAsync(CheckCompatibility_TaskRequest request)
        {
            return base.Channel.CheckCompatibility_TaskAsync(request);
        }

        /// <summary>
        /// The async twin returns the full CheckCompatibility_TaskResponse. The caller reads
        /// returnval after the Task completes.
        /// </summary>
        public System.Threading.Tasks.Task<CheckCompatibility_TaskResponse> CheckCompatibility_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckCompatibility_TaskRequest inValue = new CheckCompatibility_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckCompatibility_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the configuration check. It forwards the request object unchanged to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckVmConfig_TaskResponse VimPortType.CheckVmConfig_Task(CheckVmConfig_TaskRequest request)
        {
            return base.Channel.CheckVmConfig_Task(request);
        }

        /// <summary>
        /// Packs the config spec with the vm, host and pool references and the testType array into
        /// one request. It returns the reference from returnval.
        /// </summary>
        public ManagedObjectReference CheckVmConfig_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckVmConfig_TaskRequest inValue = new CheckVmConfig_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckVmConfig_TaskResponse retVal = ((VimPortType)(this)).CheckVmConfig_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckVmConfig_TaskResponse> VimPortType.CheckVmConfig_TaskAsync(CheckVmConfig_TaskRequest request)
        {
            return base.Channel.CheckVmConfig_TaskAsync(request);
        }

        /// <summary>
        /// Builds the identical request but leaves the response wrapped inside the returned Task.
        /// </summary>
        public System.Threading.Tasks.Task<CheckVmConfig_TaskResponse> CheckVmConfig_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec spec, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckVmConfig_TaskRequest inValue = new CheckVmConfig_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckVmConfig_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the power-on check. It hands the prepared request straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPowerOn_TaskResponse VimPortType.CheckPowerOn_Task(CheckPowerOn_TaskRequest request)
        {
            return base.Channel.CheckPowerOn_Task(request);
        }

        /// <summary>
        /// Three same-typed references plus testType are copied into named request fields, so the
        /// field names rather than the order decide what the service sees. The reference in
        /// returnval is returned.
        /// </summary>
        public ManagedObjectReference CheckPowerOn_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckPowerOn_TaskRequest inValue = new CheckPowerOn_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckPowerOn_TaskResponse retVal = ((VimPortType)(this)).CheckPowerOn_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckPowerOn_TaskResponse> VimPortType.CheckPowerOn_TaskAsync(CheckPowerOn_TaskRequest request)
        {
            return base.Channel.CheckPowerOn_TaskAsync(request);
        }

        /// <summary>
        /// Async form of the power-on check. The caller unwraps returnval from the awaited
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<CheckPowerOn_TaskResponse> CheckPowerOn_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType)
        {
            CheckPowerOn_TaskRequest inValue = new CheckPowerOn_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckPowerOn_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member taking the compatibility query request and forwarding it to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVMotionCompatibilityEx_TaskResponse VimPortType.QueryVMotionCompatibilityEx_Task(QueryVMotionCompatibilityEx_TaskRequest request)
        {
            return base.Channel.QueryVMotionCompatibilityEx_Task(request);
        }

        /// <summary>
        /// Takes two arrays of the same type, vm and host, and stores both by reference in the
        /// request. A swapped pair compiles. It returns the reference from returnval.
        /// </summary>
        public ManagedObjectReference QueryVMotionCompatibilityEx_Task(ManagedObjectReference _this, ManagedObjectReference[] vm, ManagedObjectReference[] host)
        {
            QueryVMotionCompatibilityEx_TaskRequest inValue = new QueryVMotionCompatibilityEx_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            QueryVMotionCompatibilityEx_TaskResponse retVal = ((VimPortType)(this)).QueryVMotionCompatibilityEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVMotionCompatibilityEx_TaskResponse> VimPortType.QueryVMotionCompatibilityEx_TaskAsync(QueryVMotionCompatibilityEx_TaskRequest request)
        {
            return base.Channel.QueryVMotionCompatibilityEx_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same two-array request and returns
        /// Task&lt;QueryVMotionCompatibilityEx_TaskResponse&gt; without unwrapping.
        /// </summary>
        public System.Threading.Tasks.Task<QueryVMotionCompatibilityEx_TaskResponse> QueryVMotionCompatibilityEx_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, ManagedObjectReference[] host)
        {
            QueryVMotionCompatibilityEx_TaskRequest inValue = new QueryVMotionCompatibilityEx_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            return ((VimPortType)(this)).QueryVMotionCompatibilityEx_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the migration check. It forwards the request object to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckMigrate_TaskResponse VimPortType.CheckMigrate_Task(CheckMigrate_TaskRequest request)
        {
            return base.Channel.CheckMigrate_Task(request);
        }

        /// <summary>
        /// Adds a VirtualMachinePowerState value to the usual vm, host and pool references and the
        /// testType array. All of it goes into the request unchanged before returnval is unwrapped.
        /// </summary>
        public ManagedObjectReference CheckMigrate_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, VirtualMachinePowerState state, string[] testType)
        {
            CheckMigrate_TaskRequest inValue = new CheckMigrate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.state = state;
            inValue.testType = testType;
            CheckMigrate_TaskResponse retVal = ((VimPortType)(this)).CheckMigrate_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckMigrate_TaskResponse> VimPortType.CheckMigrate_TaskAsync(CheckMigrate_TaskRequest request)
        {
            return base.Channel.CheckMigrate_TaskAsync(request);
        }

        /// <summary>
        /// Async form that carries the same six fields and returns the whole response.
        /// </summary>
        public System.Threading.Tasks.Task<CheckMigrate_TaskResponse> CheckMigrate_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, VirtualMachinePowerState state, string[] testType)
        {
            CheckMigrate_TaskRequest inValue = new CheckMigrate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.state = state;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckMigrate_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the relocate check. It forwards the request to the channel as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckRelocate_TaskResponse VimPortType.CheckRelocate_Task(CheckRelocate_TaskRequest request)
        {
            return base.Channel.CheckRelocate_Task(request);
        }

        /// <summary>
        /// Copies the vm, the relocate spec and testType into the request and returns the reference
        /// in returnval.
        /// </summary>
        public ManagedObjectReference CheckRelocate_Task(ManagedObjectReference _this, ManagedObjectReference vm, VirtualMachineRelocateSpec spec, string[] testType)
        {
            CheckRelocate_TaskRequest inValue = new CheckRelocate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            CheckRelocate_TaskResponse retVal = ((VimPortType)(this)).CheckRelocate_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckRelocate_TaskResponse> VimPortType.CheckRelocate_TaskAsync(CheckRelocate_TaskRequest request)
        {
            return base.Channel.CheckRelocate_TaskAsync(request);
        }

        /// <summary>
        /// Builds the identical relocate-check request and returns the wrapped response Task.
        /// </summary>
        public System.Threading.Tasks.Task<CheckRelocate_TaskResponse> CheckRelocate_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, VirtualMachineRelocateSpec spec, string[] testType)
        {
            CheckRelocate_TaskRequest inValue = new CheckRelocate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckRelocate_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the clone check. It passes the request straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckClone_TaskResponse VimPortType.CheckClone_Task(CheckClone_TaskRequest request)
        {
            return base.Channel.CheckClone_Task(request);
        }

        /// <summary>
        /// Beyond the references, this carries the new name string and the clone spec. All six
        /// values go into named request fields, and returnval is returned.
        /// </summary>
        public ManagedObjectReference CheckClone_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, string[] testType)
        {
            CheckClone_TaskRequest inValue = new CheckClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.folder = folder;
            inValue.name = name;
            inValue.spec = spec;
            inValue.testType = testType;
            CheckClone_TaskResponse retVal = ((VimPortType)(this)).CheckClone_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckClone_TaskResponse> VimPortType.CheckClone_TaskAsync(CheckClone_TaskRequest request)
        {
            return base.Channel.CheckClone_TaskAsync(request);
        }

        /// <summary>
        /// Async clone check. After awaiting, the reference is in .returnval of the response.
        /// </summary>
        public System.Threading.Tasks.Task<CheckClone_TaskResponse> CheckClone_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, string[] testType)
        {
            CheckClone_TaskRequest inValue = new CheckClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.folder = folder;
            inValue.name = name;
            inValue.spec = spec;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckClone_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the instant-clone check. It forwards the request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckInstantClone_TaskResponse VimPortType.CheckInstantClone_Task(CheckInstantClone_TaskRequest request)
        {
            return base.Channel.CheckInstantClone_Task(request);
        }

        /// <summary>
        /// Copies the vm, the instant-clone spec and testType into the request and returns the
        /// reference in returnval.
        /// </summary>
        public ManagedObjectReference CheckInstantClone_Task(ManagedObjectReference _this, ManagedObjectReference vm, VirtualMachineInstantCloneSpec spec, string[] testType)
        {
            CheckInstantClone_TaskRequest inValue = new CheckInstantClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            CheckInstantClone_TaskResponse retVal = ((VimPortType)(this)).CheckInstantClone_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckInstantClone_TaskResponse> VimPortType.CheckInstantClone_TaskAsync(CheckInstantClone_TaskRequest request)
        {
            return base.Channel.CheckInstantClone_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same instant-clone request and returns the response wrapped in a Task.
        /// </summary>
        public System.Threading.Tasks.Task<CheckInstantClone_TaskResponse> CheckInstantClone_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, VirtualMachineInstantCloneSpec spec, string[] testType)
        {
            CheckInstantClone_TaskRequest inValue = new CheckInstantClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            return ((VimPortType)(this)).CheckInstantClone_TaskAsync(inValue);
        }

        /// <summary>
        /// Forwards all seven arguments directly. base64Cert is passed as an ordinary string, with
        /// no decoding or format check here, and mapCert is forwarded as given.
        /// </summary>
        public void AddGuestAlias(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, bool mapCert, string base64Cert, GuestAuthAliasInfo aliasInfo)
        {
            base.Channel.AddGuestAlias(_this, vm, auth, username, mapCert, base64Cert, aliasInfo);
        }

        public System.Threading.Tasks.Task AddGuestAliasAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, bool mapCert, string base64Cert, GuestAuthAliasInfo aliasInfo)
        {
            return base.Channel.AddGuestAliasAsync(_this, vm, auth, username, mapCert, base64Cert, aliasInfo);
        }

        /// <summary>
        /// Flat pass-through with username, base64Cert and subject forwarded unchanged. Because the
        /// method is void, success is signalled only by the absence of an exception.
        /// </summary>
        public void RemoveGuestAlias(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert, GuestAuthSubject subject)
        {
            base.Channel.RemoveGuestAlias(_this, vm, auth, username, base64Cert, subject);
        }

        public System.Threading.Tasks.Task RemoveGuestAliasAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert, GuestAuthSubject subject)
        {
            return base.Channel.RemoveGuestAliasAsync(_this, vm, auth, username, base64Cert, subject);
        }

        /// <summary>
        /// Same pass-through pattern with one fewer argument than the method above. The certificate
        /// string again goes through untouched.
        /// </summary>
        public void RemoveGuestAliasByCert(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert)
        {
            base.Channel.RemoveGuestAliasByCert(_this, vm, auth, username, base64Cert);
        }

        public System.Threading.Tasks.Task RemoveGuestAliasByCertAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert)
        {
            return base.Channel.RemoveGuestAliasByCertAsync(_this, vm, auth, username, base64Cert);
        }

        /// <summary>
        /// Explicit member for listing aliases. It sends the request object to the channel and
        /// returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListGuestAliasesResponse VimPortType.ListGuestAliases(ListGuestAliasesRequest request)
        {
            return base.Channel.ListGuestAliases(request);
        }

        /// <summary>
        /// Builds the request from four arguments and returns the GuestAliases array taken from
        /// returnval exactly as received.
        /// </summary>
        public GuestAliases[] ListGuestAliases(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username)
        {
            ListGuestAliasesRequest inValue = new ListGuestAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.username = username;
            ListGuestAliasesResponse retVal = ((VimPortType)(this)).ListGuestAliases(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListGuestAliasesResponse> VimPortType.ListGuestAliasesAsync(ListGuestAliasesRequest request)
        {
            return base.Channel.ListGuestAliasesAsync(request);
        }

        /// <summary>
        /// Async form that returns the whole ListGuestAliasesResponse. The array is in its
        /// returnval.
        /// </summary>
        public System.Threading.Tasks.Task<ListGuestAliasesResponse> ListGuestAliasesAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username)
        {
            ListGuestAliasesRequest inValue = new ListGuestAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.username = username;
            return ((VimPortType)(this)).ListGuestAliasesAsync(inValue);
        }

        /// <summary>
        /// Explicit member for listing mapped aliases. It forwards the request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListGuestMappedAliasesResponse VimPortType.ListGuestMappedAliases(ListGuestMappedAliasesRequest request)
        {
            return base.Channel.ListGuestMappedAliases(request);
        }

        /// <summary>
        /// Copies the vm and the auth into the request and returns the GuestMappedAliases array
        /// from returnval.
        /// </summary>
        public GuestMappedAliases[] ListGuestMappedAliases(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            ListGuestMappedAliasesRequest inValue = new ListGuestMappedAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            ListGuestMappedAliasesResponse retVal = ((VimPortType)(this)).ListGuestMappedAliases(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListGuestMappedAliasesResponse> VimPortType.ListGuestMappedAliasesAsync(ListGuestMappedAliasesRequest request)
        {
            return base.Channel.ListGuestMappedAliasesAsync(request);
        }

        /// <summary>
        /// Async form of the mapped-alias listing. The caller unwraps returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<ListGuestMappedAliasesResponse> ListGuestMappedAliasesAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            ListGuestMappedAliasesRequest inValue = new ListGuestMappedAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            return ((VimPortType)(this)).ListGuestMappedAliasesAsync(inValue);
        }

        /// <summary>
        /// Void pass-through, so a caller learns whether the credentials were accepted only by
        /// whether the channel throws.
        /// </summary>
        public void ValidateCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            base.Channel.ValidateCredentialsInGuest(_this, vm, auth);
        }

        public System.Threading.Tasks.Task ValidateCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.ValidateCredentialsInGuestAsync(_this, vm, auth);
        }

        /// <summary>
        /// Forwards requestedAuth and the 64-bit sessionID unchanged and returns the
        /// GuestAuthentication object that the channel produces.
        /// </summary>
        public GuestAuthentication AcquireCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication requestedAuth, long sessionID)
        {
            return base.Channel.AcquireCredentialsInGuest(_this, vm, requestedAuth, sessionID);
        }

        public System.Threading.Tasks.Task<GuestAuthentication> AcquireCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication requestedAuth, long sessionID)
        {
            return base.Channel.AcquireCredentialsInGuestAsync(_this, vm, requestedAuth, sessionID);
        }

        /// <summary>
        /// Sends the auth value to the channel. No local state is cleared, since this class holds
        /// none here.
        /// </summary>
        public void ReleaseCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            base.Channel.ReleaseCredentialsInGuest(_this, vm, auth);
        }

        public System.Threading.Tasks.Task ReleaseCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth)
        {
            return base.Channel.ReleaseCredentialsInGuestAsync(_this, vm, auth);
        }

        /// <summary>
        /// Forwards the path and the createParentDirectories flag. Whether missing parents are
        /// created depends on the flag value passed through.
        /// </summary>
        public void MakeDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool createParentDirectories)
        {
            base.Channel.MakeDirectoryInGuest(_this, vm, auth, directoryPath, createParentDirectories);
        }

        public System.Threading.Tasks.Task MakeDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool createParentDirectories)
        {
            return base.Channel.MakeDirectoryInGuestAsync(_this, vm, auth, directoryPath, createParentDirectories);
        }

        /// <summary>
        /// Passes the file path straight to the channel, with no local validation of the string.
        /// </summary>
        public void DeleteFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath)
        {
            base.Channel.DeleteFileInGuest(_this, vm, auth, filePath);
        }

        public System.Threading.Tasks.Task DeleteFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath)
        {
            return base.Channel.DeleteFileInGuestAsync(_this, vm, auth, filePath);
        }

        /// <summary>
        /// The recursive flag is forwarded as given. The path string is not checked or normalised
        /// here.
        /// </summary>
        public void DeleteDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool recursive)
        {
            base.Channel.DeleteDirectoryInGuest(_this, vm, auth, directoryPath, recursive);
        }

        public System.Threading.Tasks.Task DeleteDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool recursive)
        {
            return base.Channel.DeleteDirectoryInGuestAsync(_this, vm, auth, directoryPath, recursive);
        }

        /// <summary>
        /// srcDirectoryPath and dstDirectoryPath are both strings passed by position, so reversing
        /// them at a call site compiles but swaps source and destination.
        /// </summary>
        public void MoveDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath)
        {
            base.Channel.MoveDirectoryInGuest(_this, vm, auth, srcDirectoryPath, dstDirectoryPath);
        }

        public System.Threading.Tasks.Task MoveDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath)
        {
            return base.Channel.MoveDirectoryInGuestAsync(_this, vm, auth, srcDirectoryPath, dstDirectoryPath);
        }

        /// <summary>
        /// Source and destination paths plus the overwrite flag go to the channel in this order.
        /// The same risk of swapping same-typed arguments applies.
        /// </summary>
        public void MoveFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite)
        {
            base.Channel.MoveFileInGuest(_this, vm, auth, srcFilePath, dstFilePath, overwrite);
        }

        public System.Threading.Tasks.Task MoveFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite)
        {
            return base.Channel.MoveFileInGuestAsync(_this, vm, auth, srcFilePath, dstFilePath, overwrite);
        }

        /// <summary>
        /// Returns the string the channel produces after forwarding prefix, suffix and
        /// directoryPath. These three strings are positional, so their order at the call site
        /// matters.
        /// </summary>
        public string CreateTemporaryFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath)
        {
            return base.Channel.CreateTemporaryFileInGuest(_this, vm, auth, prefix, suffix, directoryPath);
        }
    }
}
