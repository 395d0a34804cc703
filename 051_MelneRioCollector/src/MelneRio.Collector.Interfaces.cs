/*
 * Declares the shared vocabulary of the collector: numbered enums for the states of collectors,
 * tasks, collections, data servers and method calls, for member, value and property types and for
 * deployment targets, and the interfaces through which hosts, classes, collections, keys, storage
 * and logging are reached. ICollector hands out the pools. A class resource defines members and
 * creates an IClass, and a collection resource creates an ICollection for a task. That collection
 * exposes its keys and methods and raises record and state events, which ICollectionEvents mirrors
 * with the collection id.
 */
namespace MelneRio.Collector 
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

	using MelneRio.Collector;

    /// <summary>
    /// ComVisible with a fixed Guid pins the COM identity of each type that carries them, so COM
    /// clients built against these GUIDs keep binding only while the GUID and the explicit numbers
    /// stay as they are.
    /// </summary>
    [ComVisible(true)]
    [Guid("16B1C013-7CBE-4643-B1E2-98806ACAB1E2")]
    public enum ECollectionState {
        Initial = 0,
        Ready = 1,
        Starting = 2,
        Running = 3,
        Limping = 4,
        Suspended = 5,
        Stopping = 6,
        Stopped = 7,
        Error = 8,
        /// <summary>
        /// The states of a metric loop collection (052's LoopCollection): ready, a pass under way, a
        /// pass failed, a stop asked for. They follow the values above so that those keep their numbers.
        /// </summary>
        CollectionPerformed = 9,
        CollectionInProgress = 10,
        CollectionFailed = 11,
        AwaitStop = 12,
        /// <summary>
        /// The states of the Vbm collector's collections (054): created, waiting, collecting, a sync with
        /// records that failed to parse, and faults passed down from a parent collection. Loaded is what
        /// its sub-tasks read for an update that ended well, the same value as Ready.
        /// </summary>
        Pending = 13,
        Idle = 14,
        Init = 15,
        Collecting = 16,
        PartialSync = 17,
        Succeeded = 18,
        Failed = 19,
        Fault = 20,
        Deactivated = 21,
        // The states of the extended platform collector's collections and loaders (049); Faulted, Disabled and
        // Success are its names for Fault, Deactivated and Succeeded.
        Active = 22,
        InActive = 23,
        New = 24,
        NotRun = 25,
        Initialized = 26,
        Empty = 27,
        Connected = 28,
        Discovered = 29,
        DataError = 30,
        Delayed = 31,
        LastCheck = 32,
        CheckCollected = 33,
        Collaborate = 34,
        CollectedAndIntact = 35,
        Invalid = 36,
        Ok = 37,
        Removed = 38,
        RetryUnavailable = 39,
        RetryWhoops = 40,
        Updated = 41,
        Warning = 42,
        Working = 43,
        /// <summary>
        /// Faulted, Disabled and Success share the numbers 20, 21 and 18 with Fault, Deactivated
        /// and Succeeded, so comparisons treat each pair as equal, and a switch cannot hold both
        /// names of a pair as case labels because they are the same constant.
        /// </summary>
        Faulted = Fault,
        Disabled = Deactivated,
        Success = Succeeded,
        // The EvteTo collector's collections (057) reading an update: the stored number of GettingUpdate is
        // unknown (the next free one).
        GettingUpdate = 44,
    }
    /// <summary>
    /// Numbers differ from ECollectionState: Running is 2 here but 3 there, so casting one enum to
    /// the other by number gives the wrong name; ECollectionState.Running (3) read as
    /// ECollectorState is Suspended.
    /// </summary>
    [ComVisible(true)]
    [Guid("07CDEF4B-DF76-4710-9D20-2EB90A0F08A9")]
    public enum ECollectorState {
        Initial = 0,
        Ready = 1,
        Running = 2,
        Suspended = 3,
        Stopped = 4,
        Error = 5,
    }
    [ComVisible(true)]
    [Guid("58C96317-6B2C-4375-9F41-38A53EB5591A")]
    public enum ECompositionRecordKind {
        Added = 0,
        Updated = 1,
        Removed = 2,
        // A record the Vbm collector (054) sends again unchanged.
        Unchanged = 3,
        // A removal that waits for its confirmation (the extended platform collector, 049).
        DeletePending = 4,
    }
    [ComVisible(true)]
    [Guid("07BF26AF-CDB8-4618-97E8-18179394F371")]
    public enum EDataServerState {
        /// <summary>
        /// Unknown is -1, so default(EDataServerState), as in a zeroed field, is Available rather
        /// than Unknown; the same holds for the other enums here that put Unknown or Undefined at
        /// -1, such as EDataType (default Management) and EMemberType (default Boolean).
        /// </summary>
        Unknown = -1,
        Available = 0,
        Unavailable = 1,
        AccessDenied = 2,
        Malfunction = 3,
    }
    /// <summary>
    /// Among the enums, this one, EDeploymentManner, EInstantiationStatus, ELogEntry and
    /// EResourcePurpose carry no ComVisible or Guid attribute, unlike the COM-exposed ones around
    /// them.
    /// </summary>
    public enum EDataSourceState {
        Indefinite = 0,
        Available = 1,
        Unavailable = 2,
        Restarted = 3,
    }
    [ComVisible(true)]
    [Guid("C474370B-ABF3-48B2-8CE3-E93931773DC6")]
    public enum EDataType {
        Unknown = -1,
        Management = 0,
        Database = 1,
    }
    [ComVisible(true)]
    [Guid("6EE70EE2-BF63-495E-9ADC-3976FE740F82")]
    public enum EDatabaseStorageState {
        Disconnected = 0,
        Connected = 1,
    }
    public enum EDeploymentManner {
        Deferred = 0,
        Instant = 1,
    }
    [ComVisible(true)]
    [Guid("4C2F21F1-1008-4E2D-BAF5-059948BEF190")]
    public enum EDeploymentTarget {
        /// <summary>
        /// Unlike the enums that use -1, Unknown here is 0, so a zeroed or default target reads as
        /// Unknown.
        /// </summary>
        Unknown = 0,
        TaskPool = 1,
        Task = 2,
        Collection = 3,
        ClassPool = 4,
        DatabaseStorage = 5,
        ConcurrencyGroupPool = 6,
        // A target the Vbm collector (054) names.
        DeploymentTarget_Other = 7,
        // The extended platform collector's targets (049).
        Agent = 8,
        DeploymentDataCache = 9,
        InfrastructureTask = 10,
        Service = 11,
    }
    public enum EInstantiationStatus {
        Undefined = -1,
        Restored = 0,
        Deploed = 1,
    }
    [ComVisible(true)]
    [Guid("3DEC289A-D2F4-40A6-B1B2-763A137F9DDE")]
    public enum EIterationNecessity {
        Dispensable = 0,
        Required = 1,
    }
    [ComVisible(true)]
    [Guid("F516E5CB-9DEF-4C83-9781-30E261E11970")]
    public enum EKeysMode {
        Source = 0,
        Cache = 1,
        CacheCopy = 2,
        Storage = 3,
        StorageCopy = 4,
    }
    /// <summary>
    /// Silence at -1 sits below Info, and the others rise from Info (0) to Trace (4); the type
    /// parameters of ILogEnvoy's Log overloads default to Info.
    /// </summary>
    public enum ELogEntry {
        Silence = -1,
        Info = 0,
        Warning = 1,
        Error = 2,
        Debug = 3,
        Trace = 4,
    }
    [ComVisible(true)]
    [Guid("90420DAD-FC28-44DE-A806-EA5808B01988")]
    public enum EMemberType {
        /// <summary>
        /// Numbers are not contiguous: scalar types run from 0 to 5 and from 20 to 23, while
        /// Reference, Predicate and Method sit at 100, 200 and 300, so UInt (20) does not directly
        /// follow Byte (5).
        /// </summary>
        Unknown = -1,
        Boolean = 0,
        String = 1,
        Int = 2,
        Long = 3,
        IUnknown = 4,
        Byte = 5,
        UInt = 20,
        Double = 21,
        // Used by the metric loops (053).
        DateTime = 22,
        // The extended platform collector's class members (049): a member that holds an object of another class.
        Class = 23,
        Reference = 100,
        Predicate = 200,
        Method = 300,
    }
    [ComVisible(true)]
    [Guid("1090407B-A9D7-4FA6-8F59-E5A01F4C6554")]
    public enum EMergeMode {
        SkipDuplicate = 0,
        ReplaceExisting = 1,
    }
    [ComVisible(true)]
    [Guid("1B1CFC8A-15FA-4E8A-B89A-565CE065400B")]
    public enum EMeta {
        None = -1,
        #region Common 
        /// <summary>
        /// __Common is 0, so it equals Guid, and default(EMeta) is also Guid rather than None (-1).
        /// </summary>
        __Common = 0x0,
        Guid = __Common + 0x0,
        DateTime = __Common + 0x1,
        XML = __Common + 0x2,
        Enum = __Common + 0x3,
        SCSV = __Common + 0x4,
        Binary = __Common + 0x5,
        // A DateTime in UTC (the metric loops, 053).
        UTC = __Common + 0x6,
        #endregion 
        #region Backup 
        /// <summary>
        /// Each block starts at a multiple of 0x1000, and its members add a small offset:
        /// EventChanges is 0x1000 + 0x0 = 4096, the same number as __Backup. Masking any value
        /// other than None with 0xF000 gives its block base, so UTC (6) gives __Common (0).
        /// </summary>
        __Backup = 0x1000,
        EventChanges = __Backup + 0x0,
        #endregion 
        #region HyperV 
        /// <summary>
        /// The HyperV and EvteTo blocks reserve their base values but define no members yet.
        /// </summary>
        __HyperV = 0x2000,
        #endregion 
        #region EvteTo 
        __EvteTo = 0x3000,
        #endregion 
    }
    [ComVisible(true)]
    [Guid("161C679F-1EC2-4479-B0BD-313E6740E839")]
    public enum EMethodCallEventType {
        State = 0,
        Begin = 1,
        Failure = 2,
        Completion = 3,
        Cancellation = 4,
    }
    [ComVisible(true)]
    [Guid("8A97B493-95DC-467E-93E8-42E34FE9BD25")]
    public enum EMethodCallFailureType {
        Unspecified = 0,
        Timeout = 1,
        // A call that failed with an error, or that failed after it was cancelled (050's method items).
        MethodCallFailureTypeRuntimeError = 2,
        MethodCallFailureTypeCancel = 3,
    }
    [ComVisible(true)]
    [Guid("932CE8C8-A690-4308-B29D-8DE581114CDA")]
    public enum EMethodCallState {
        Ready = 0,
        Active = 1,
        Completed = 2,
        Cancelled = 3,
        // A failed call of the collector foundation's method items (050).
        MethodCallStateFailed = 4,
    }
    [ComVisible(true)]
    [Guid("1582C89C-5C63-4CF4-B5B8-1159153FBC21")]
    public enum EPropertyType {
        Unknown = -1,
        Bool = 0,
        Int = 1,
        Long = 2,
        String = 3,
        Guid = 4,
        DateTime = 5,
        // A property of any other type (050's property items).
        Other = 6,
    }
    public enum EResourcePurpose {
        Default = 0,
        Merge = 1,
    }
    [ComVisible(true)]
    [Guid("3866A03E-F301-421A-BAA7-D00A59A81366")]
    public enum ESerializationMethod {
        Default = 0,
        Properties = 1,
        // Serialized as binary (the extended platform collector, 049).
        Binary = 2,
    }
    [ComVisible(true)]
    [Guid("7072DF93-9855-43E0-889E-8BBFDC885460")]
    public enum ESource {
        Direct = 0,
        Alias = 1,
        Implementation = 2,
        Referer = 3,
        Associator = 4,
        // A member without a source (the Vbm collector's class members, 054).
        Undefined = -1,
    }
    [ComVisible(true)]
    [Guid("09A7C1FC-65D9-46A5-8CA7-B4F76391C398")]
    [Flags]
    public enum ETaskFeature {
        /// <summary>
        /// As flags, features combine bitwise, so Temporary | Subscription is 3; None is 0, which
        /// makes HasFlag(ETaskFeature.None) true for any value.
        /// </summary>
        None = 0,
        Temporary = 1,
        // A task whose collections push their notifications to the agent as they happen (the data collection
        // service's push model, 021).
        Subscription = 2,
    }
    [ComVisible(true)]
    [Guid("4960EF71-4F8C-42EB-A12E-01B83E83E173")]
    public enum ETaskState {
        /// <summary>
        /// Numbers differ from ECollectionState from Running on: Running is 2 and Limping 3 here,
        /// against 3 and 4 there.
        /// </summary>
        Initial = 0,
        Ready = 1,
        Running = 2,
        Limping = 3,
        Suspended = 4,
        Stopping = 5,
        Stopped = 6,
        Error = 7,
        // The collector foundation's tasks (050): deployed but not run yet.
        Assigned = 8,
        // The extended platform collector's tasks (049): Deployed is its name for Assigned.
        Deployed = Assigned,
        Active = 9,
        NotReady = 10,
        Processing = 11,
        Update = 12,
        // A task whose run was cancelled, named by the EvteTo collector's task pool (057); its stored number is unknown
        // (the next free one).
        ETaskState_Canceled = 13,
    }
    [ComVisible(true)]
    [Guid("23F3ACBA-F6C0-4EC5-AEE4-153C05FD3AA5")]
    public enum EValueType {
        Unknown = -1,
        Bool = 0,
        Int = 1,
        Long = 2,
        String = 3,
        Guid = 4,
        DateTime = 5,
    }
    /// <summary>
    /// The @ prefix lets the C# keyword object serve as the parameter name; the delegate takes a
    /// member and an object and returns an object.
    /// </summary>
    public delegate Object ExternalSourceDelegate(IMember member, Object @object);

    /// <summary>
    /// InterfaceIsIUnknown exposes each such interface to COM as a plain vtable in declaration
    /// order, so adding, removing or reordering members shifts the slots that existing COM clients
    /// call.
    /// </summary>
    [ComVisible(true)]
    [Guid("297A099E-BB20-4C98-BE78-CB5EAABAF9D2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IArgumentResource {
        string Name { get; }
        EMemberType Type { get; }
        bool IsIn { get; }
        bool IsOut { get; }
        bool IsArray { get; }
        /// <summary>
        /// Meta refines Type with an EMeta tag, next to the direction flags IsIn and IsOut and the
        /// IsArray flag.
        /// </summary>
        EMeta Meta { get; }
    }
    [ComVisible(true)]
    [Guid("CE967675-FF15-43D6-BF9A-3855C34E2FF2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClass: IEnumerable {
        /// <summary>
        /// The new GetEnumerator hides IEnumerable's and gives it its own slot in this COM
        /// interface; one public GetEnumerator returning IEnumerator in a class satisfies both
        /// declarations.
        /// </summary>
        new IEnumerator GetEnumerator();
        Guid Id { get; }
        string Name { get; }
        string Version { get; }
        string Scope { get; }
        bool isSingleton { get; }
        /// <summary>
        /// KeyFactory makes the IKey and IPartialKey types that IKeys.Contains and IKeys.Find take.
        /// </summary>
        IKeyFactory KeyFactory { get; }
    }
    /// <summary>
    /// Not COM-visible; takes member resources through Deploy and member names through Remove, and
    /// creates a record factory.
    /// </summary>
    public interface IClassInternal {
        IRecordFactory CreateRecordFactory();
        void Deploy(IMemberResource member);
        void Remove(string name);
    }
    [ComVisible(true)]
    [Guid("9ACF94C5-D50D-4571-9563-4536CFADBE0D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassResource: IEnumerable {
        IClass Create();
        Guid Uid { get; }
        new IEnumerator GetEnumerator();
        string Name { get; }
        string Version { get; }
        bool Singleton { get; }
        /// <summary>
        /// DefineMember takes a name, an EMemberType and whether the member belongs to the key, and
        /// returns an IMemberResource, the type IClassInternal.Deploy takes.
        /// </summary>
        IMemberResource DefineMember(string name, EMemberType type, bool key);
    }
    [ComVisible(true)]
    [Guid("74382693-7A8C-418F-AEDF-EFF6954B74D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollection: IDeploymentTarget {
        Guid Id { get; }
        string Name { get; }
        Guid Class { get; }
        IComposition CreateComposition(int size);
        ECollectionState State { get; }
        /// <summary>
        /// Run returns nothing while Stop returns a Task, so a caller can await the end of a stop.
        /// </summary>
        void Run ();
        System.Threading.Tasks.Task Stop();
        IKeys Keys { get; }
        /// <summary>
        /// GetMethods takes one key, while GetStaticMethod looks a method up by name without a key.
        /// </summary>
        IMethods GetMethods(IKey key);
        IFieldMethod GetStaticMethod(string method);
        new System.Collections.IEnumerator GetEnumerator();
        void Migrate(string id);
        void Reset(ECollectionResetOptions options);
        /// <summary>
        /// ICollectionEvents has a method for each of these seven events, each taking the
        /// collection id first.
        /// </summary>
        event RecordAddedDelegate RecordAdded;
        event RecordUpdatedDelegate RecordUpdated;
        event RecordRemovedDelegate RecordRemoved;
        event StateChangedDelegate StateChanged;
        event CollectingStartedDelegate CollectingStarted;
        event CollectingCompletedDelegate CollectingCompleted;
        event MigratedDelegate Migrated;
    }
    [ComVisible(true)]
    [Guid("986588F9-77E2-4F40-A623-F307A9C3ECF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionEvents {
        void RecordAdded(Guid id, IRecord record);
        void RecordUpdated(Guid id, IRecord record);
        void RecordRemoved(Guid id, IKey key);
        void StateChanged(Guid id, ECollectionState state, IStateDescription description);
        void CollectingStarted(Guid id);
        void CollectingCompleted(Guid id);
        void Migrated(Guid id, Guid to);
    }
    /// <summary>
    /// Has a Guid but no ComVisible attribute, and offers the record and collecting callbacks of
    /// ICollectionEvents without StateChanged and Migrated.
    /// </summary>
    [Guid("A10588CF-88B3-4803-8738-AF793CF373BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionEventsHandler {
        void RecordAdded(Guid id, IRecord record);
        void RecordUpdated(Guid id, IRecord record);
        void RecordRemoved(Guid id, IKey key);
        void CollectingStarted(Guid id);
        void CollectingCompleted(Guid id);
    }
    public interface ICollectionResource {
        /// <summary>
        /// Create takes the task id and a cancellation token; Fracture, Origin and Round are
        /// nullable, so null stands for no value, apart from zero.
        /// </summary>
        ICollection Create(Guid task, System.Threading.CancellationToken cancellationToken);
        bool Filled { get; }
        ulong? Fracture { get; }
        string Name { get; }
        Guid? Origin { get; }
        IClassResource ClassResource { get; }
        long? Round { get; }
    }
    [ComVisible(true)]
    [Guid("6C1C0439-79EB-4BE9-8A45-DC037C068A6A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollector  {
        IHostPool HostPool { get; }
        IUserPool UserPool { get; }
        IResourcePool ResourcePool { get; }
        ITaskPool TaskPool { get; }
        IClassPool ClassPool { get; }
        IConcurrencyGroupPool ConcurrencyGroupPool { get; }
        void Restart();
        void Start();
        void Stop();
        void Suspend();
        void Terminate();
        /// <summary>
        /// State is a method here, not a property, and Dispose is declared without IDisposable, so
        /// a using statement will not accept an ICollector.
        /// </summary>
        ECollectorState State();
        void Dispose();
        event CollectorStateDelegate CollectorStateChanged;
    }
    public interface IComponentProvision {
        string Name { get; }
    }
    [ComVisible(true)]
    [Guid("905A992C-4CE7-4F1E-BD52-FC5D91DB0ABA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConcurrencyGroupPool: IDeploymentTarget, IEnumerable {
        /// <summary>
        /// Groups are reached by id through At or by name through Find; CreateGroup takes a name
        /// and an int grade, and the two events report only ids.
        /// </summary>
        IConcurrencyGroup CreateGroup(string name, int grade);
        IConcurrencyGroup At(Guid id);
        IConcurrencyGroup Find(string name);
        void Remove(Guid id);
        event ConcurrencyGroupAddedDelegate ConcurrencyGroupAdded;
        event ConcurrencyGroupRemovedDelegate ConcurrencyGroupRemoved;
    }
    /// <summary>
    /// Not COM-visible; declares BeginAdding and EndAdding with a cancel flag next to Add and
    /// Remove, and raises the same three record events, with the same delegate types, as
    /// ICollection.
    /// </summary>
    public interface IDataStorage {
        void Startup();
        void BeginAdding();
        void Add(IRecord record);
        void Remove(IRecord record);
        void EndAdding(bool cancel);
        void Flush();
        event RecordAddedDelegate RecordAdded;
        event RecordUpdatedDelegate RecordUpdated;
        event RecordRemovedDelegate RecordRemoved;
    }
    [ComVisible(true)]
    [Guid("E4FCB00E-0A19-41A5-9868-B7700DFABAE3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDatabaseStorage: IDeploymentTarget {
        /// <summary>
        /// The long overload takes host, instance and database names, a sqlAuth flag with user and
        /// password, an msf flag, an int encryption mode and whether to trust the server
        /// certificate; the short one takes one data source string.
        /// </summary>
        void Connect(string host, string instance, string db, bool sqlAuth, string user, string password, bool msf, int encryptionMode, bool trustServerCertificate);
        void Connect(string dataSource);
        void Disconnect();
        EDatabaseStorageState State();
        event DatabaseStorageStateDelegate StorageStateChanged;
    }
    /// <summary>
    /// Adds a long Id and IDisposable to an enumerable record, so it can be released in a using
    /// statement.
    /// </summary>
    public interface IEraserRecord: IRecord, IEnumerable, IDisposable {
        long Id { get; }
    }
    [ComVisible(true)]
    [Guid("1b4e3525-d074-44bc-a272-2ac7c3fc5968")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFieldMethod: IMemberMethodPrototype, IEnumerable {
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Invoke takes no option while InvokeEx and CreateCall take one, the latter returning an
        /// IMethodCall; Set, Get and Reset address values by string name.
        /// </summary>
        object Invoke();
        object InvokeEx(object option);
        IMethodCall CreateCall(object option);
        void Set(string name, object value);
        object Get(string name);
        void Reset(string name);
    }
    [ComVisible(true)]
    [Guid("B7317F96-531B-47D4-BCE7-1903C8C28EFA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHostPool {
        IHost this[Guid id] { get; }
        IHost Create(string name);
        IHost CreateDefault(string name);
        IEnumerator GetEnumerator();
    }
    [ComVisible(true)]
    [Guid("fffa084c-884a-4b08-a323-362638a6a133")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IKeyFactory: IEnumerable {
        /// <summary>
        /// Set and Reset take a member name, Clear takes none, and Create and CreatePartial make an
        /// IKey or an IPartialKey.
        /// </summary>
        new IEnumerator GetEnumerator();
        IKey Create();
        IPartialKey CreatePartial();
        void Set(string name, object value);
        void Reset(string name);
        void Clear();
    }
    [ComVisible(true)]
    [Guid("99baa7bb-b94c-42b6-9dd5-9df551f0168f")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IKeys: IEnumerable  {
        /// <summary>
        /// Mode is read and written as an EKeysMode; Find takes a partial key and returns
        /// ISimilarKeys, where IKeysCache.Find returns a List&lt;IKey&gt;.
        /// </summary>
        EKeysMode Mode { get; set; }
        bool IsValid { get; }
        void Validate();
        new IEnumerator GetEnumerator();
        int Count { get; }
        bool Contains(IKey key);
        ISimilarKeys Find(IPartialKey key);
    }
    /// <summary>
    /// Same queries as IKeys without Mode or validation, not COM-visible, and its GetEnumerator
    /// stands without IEnumerable, so foreach works through the method alone.
    /// </summary>
    public interface IKeysCache {
        int Count { get; }
        bool Contains(IKey key);
        List<IKey> Find(IPartialKey key);
        IEnumerator GetEnumerator();
    }
    public interface ILogEnvoy {
        /// <summary>
        /// Action and Element are write-only, so callers can set them but not read them back; the
        /// first Log overload also takes them per call, and each optional type defaults to Info.
        /// </summary>
        void Log(string[] lines, Object[] arguments = null, string action = null, string element = null, ELogEntry type = ELogEntry.Info);
        string Action {  set; } 
        string Element {  set; }
        void Log(string[] lines, Object[] arguments = null, ELogEntry type = ELogEntry.Info);
        void LogInfo(string[] lines, Object[] arguments = null);
        void LogWarning(string[] lines, Object[] arguments = null);
        void LogError(string[] lines, Object[] arguments = null);
    }
    public interface ILogOwner {
        int ID { get; }
        string Name { get; }
    }
}
