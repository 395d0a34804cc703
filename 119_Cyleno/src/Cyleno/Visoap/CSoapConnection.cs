/*
 * Opens a SOAP session to a virtualization host or management server and exposes inventory,
 * license, user, compliance and tag operations over it. The constructor rejects servers whose API
 * is below 5.5 or whose clock differs from local time by more than a registry-set number of
 * seconds. The session lives in a static cache keyed by host, port, user and creating thread, and
 * calls go through the ISoapService held in Service. Traversal retrievals append to
 * ObjectContentCache and mark EntityCache for rebuild; Datastores, Hosts and VMs are filtered from
 * it. Tag calls use a lazily built nested VcsConnection, and every catch block rethrows database,
 * thread-abort and cancellation exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using VISoap.DataProvider;
using VISoap.DataProvider.Services;
using Cyleno.ErrorHandling.Exceptions;
using Cyleno.Visoap.TagsRetriever.Cis;
using Evteto.Calderex.Vim;
using Cyleno.Visoap.TagsRetriever;
using VISoap.DataProvider.Interfaces;
using VISoap.PSHelper;
using VISoap.TagsRetriever.Cache;
using VISoap.TagsRetriever;
using Cyleno.Caching;
using VISoap;
using MelneRio.KeyGenerator;
using MelneRio.NetSec;
using Microsoft.Data.SqlClient;
using _PerfHelperAPI;
using Utilities;

namespace Cyleno.Visoap
{
    /// <summary>
    /// Combines the ISoapService session with derived state that outlives single calls: accumulated
    /// object contents, entity lists, the server clock offset and the tag connection. Service is
    /// set to null by Dispose, so members that read it, such as Host or HostType, fail afterwards.
    /// </summary>
    public class CSoapConnection : IDisposable, ITagsRetriever
    {
        /// <summary>
        /// Thrown by the constructor when the server's API version fails the Is55orHigher check.
        /// </summary>
        public const string IncompatibleVersionMsg =
            "Cannot add specified ESXi or vCenter Server version. This product only supports ESXi 5.5 or later, and vCenter Server 5.5 or later.";

        /// <summary>
        /// Filled from the server's productLineId by GetHostType; the numbers are fixed explicitly.
        /// </summary>
        public enum EHostType
        {
            VC = 0,
            ESX = 1,
            ESXi = 2,
            GSX = 3
        }

        /// <summary>
        /// Returned by GetLicenseEdition; VC and GSX come straight from the host type, and the
        /// other two come from the license feature query.
        /// </summary>
        public enum ELicenseEdition { FreeESXi, FullESX, GSX, VC }

        /// <summary>
        /// Static, so it is shared by every connection in the process. Entries are keyed by _key
        /// and dropped together by ClearCache.
        /// </summary>
        private static readonly Cache CachedServices = new Cache();
        /// <summary>
        /// Host and HostName return the same value, the host name held by the current service.
        /// </summary>
        public string Host => Service.Host;
        public string HostName => Service.Host;
        public int Port => Service.Port;
        public string User => Service.Username;
        public string Password => Service.Password;

        /// <summary>
        /// Built once in the constructor on the same service; the RetrieveContentFor... methods use
        /// it and do not add to ObjectContentCache.
        /// </summary>
        public VIPropertyRetriever Retriever { get; }

        public ISoapService Service { get; private set; }

        public CServiceConnSpec ConnSpec => Service.ConnSpec;
        public CClientConfig ClientConfig => Service.ClientConfig;
        public CAboutInfo About => CAboutInfo.Create(Service.Content.about);
        public CApiVersion ApiVersion => Service.ApiVersion;
        /// <summary>
        /// Worked out again on every read from Service.Content, so IsESX reads it up to twice. An
        /// unknown product line throws CommonException on any of these reads.
        /// </summary>
        public EHostType HostType => GetHostType(Service);
        public bool IsESX => HostType == EHostType.ESX || HostType == EHostType.ESXi;
        public bool IsVC => HostType == EHostType.VC;
        /// <summary>
        /// The lock is taken only in Dispose.
        /// </summary>
        private readonly object _syncObj = new object();
        /// <summary>
        /// Passed to ListTagAssignmentInfo by GetTagAssignment.
        /// </summary>
        public NetworksCache NetworksCache { get; } = new NetworksCache();

        /// <summary>
        /// Unpacks the credentials and defers to the main constructor, so the same version and
        /// clock checks apply.
        /// </summary>
        public CSoapConnection(Credentials credentials,
            TimeSpan timeout,
            INetSecPolicy netSecPolicy)
            : this(
                credentials.Host,
                credentials.Port,
                credentials.User,
                credentials.Password,
                timeout,
                netSecPolicy)
        {
        }

        /// <summary>
        /// Cache key in the form host:port:user:threadId, so each creating thread gets its own
        /// entry for the same server and user.
        /// </summary>
        private readonly string _key;
        /// <summary>
        /// Local UTC minus server UTC, set by initServerTimeSpans. A positive value means the local
        /// clock is ahead.
        /// </summary>
        protected TimeSpan? m_ServerToLocalSpan;
        /// <summary>
        /// Logged instead of _key when BaseLog.LogSecureData is off; it keeps only the thread id
        /// and replaces host, port and user with fixed words.
        /// </summary>
        private readonly string _keySecured;
        private ObjectContent[] _objectContentCache;
        /// <summary>
        /// Set whenever ObjectContentCache is assigned and cleared when EntityCache rebuilds, so it
        /// marks that the entities are stale.
        /// </summary>
        private bool _objectContentUpdated;
        private List<VirtualMachine> _vms;
        private List<HostSystem> _hosts;
        private List<Datastore> _datastores;
        private IMoRef[] _entityCache;
        private readonly INetSecPolicy _netSecPolicy;

        public CSoapConnection(string host, int port, string user, string password, TimeSpan timeout, INetSecPolicy netSecPolicy)
        {
            // The thread id is read at construction time, so the key names the thread that built
            // the connection, not the threads that use it later.
            _key = $"{host}:{port}:{user}:{Thread.CurrentThread.ManagedThreadId}";
            _keySecured = $"host:port:user:{Thread.CurrentThread.ManagedThreadId}";

            BaseLog.WriteLog("[Soap] Creating new connection '" + (BaseLog.LogSecureData ? _key : _keySecured) + "'.");

            _netSecPolicy = netSecPolicy;

            // The service is stored in the shared cache first and then read back through the cache
            // indexer, so Service is the object held under _key.
            CachedServices[_key] = new SoapService(host, port, user, password, timeout, _netSecPolicy);
            Service = CachedServices[_key] as ISoapService;
            
            // Under the 5.5 floor the constructor stops before the retriever and the time offset
            // are set up.
            if (Service != null && !Service.ApiVersion.Is55orHigher())
            {
                throw new CommonException(IncompatibleVersionMsg);
            }

            Retriever = new VIPropertyRetriever(Service);
            // Must follow Retriever creation and the version check; the tolerance test below reads
            // the span it sets.
            initServerTimeSpans();

            // Compares the absolute offset, so server ahead and server behind are treated alike.
            // If the setting were 60, an offset of -90 s would throw and +45 s would pass.
            if (Math.Abs(m_ServerToLocalSpan!.Value.TotalSeconds) > ReporterRegistrySettings.Monitor_AllowedTimeDiffInSec)
            {
                // Only VC gets a display name in the message; the other host types use their enum
                // names, for example "ESXi".
                string hostTypeName = HostType == EHostType.VC ? "vCenter Server" : HostType.ToString();
                throw new CommonException($"The time at the specified {hostTypeName} is different than the time at the Cyleno ONE Server. Please make sure you have it synchronized and try again.");
            }
        }

        /// <summary>
        /// For callers that name a proxy rather than a policy: useProxy takes the system proxy
        /// (proxyHost and proxyPort are not used, as in RootObjectCollector.TestConnection), under a
        /// policy of its own that validates the server certificate against the machine's trust.
        /// </summary>
        public CSoapConnection(string host, int port, string user, string password, bool useProxy, string proxyHost, int proxyPort, TimeSpan timeout)
            : this(host, port, user, password, timeout, new NetSecPolicy { UseSystemWebProxy = useProxy })
        {
        }

        /// <summary>
        /// Empties the shared service cache for all connections. The finally block logs "Cache is
        /// empty." even when RemoveAll throws, and the exception still reaches the caller.
        /// </summary>
        public static void ClearCache()
        {
            BaseLog.WriteLog("[Soap] Clearing cache.");
            try
            {
                CachedServices.RemoveAll();
            }
            finally
            {
                BaseLog.WriteLog("[Soap] Cache is empty.");
            }
        }

        /// <summary>
        /// Maps productLineId to EHostType: "esx" to ESX, "embeddedEsx" to ESXi, "vpx" to VC and
        /// "gsx" to GSX. Any other value, including null, throws CommonException with the id in the
        /// message.
        /// </summary>
        private static EHostType GetHostType(ISoapService service)
        {
            switch(service.Content.about.productLineId)
            {
                case "esx":
                    {
                        return EHostType.ESX;
                    }
                case "embeddedEsx":
                    {
                        return EHostType.ESXi;
                    }
                case "vpx":
                    {
                        return EHostType.VC;
                    }
                case "gsx":
                    {
                            return EHostType.GSX;
                    }
                default :
                    {
                        //unknown
                        throw new CommonException("Unknown host type \"{0}\"", service.Content.about.productLineId);
                    }
            }
        }

        /// <summary>
        /// True when the API version passes either the 2.5 or the 4.0 compatibility check,
        /// otherwise false.
        /// </summary>
        public bool ExistFileOperations()
        {
            if (ApiVersion.Is25Compatible() || ApiVersion.Is40Compatible())
                return true;
            return false;
        }

        /// <summary>
        /// Accumulates every ObjectContent returned by the Retrieve...Traversal methods,
        /// RetrieveCollectionTreeContent, GetPscUri and PrintAllSettings. Reading it before any
        /// retrieval returns an empty array rather than null.
        /// </summary>
        public ObjectContent[] ObjectContentCache
        {
            get
            {
                if (_objectContentCache == null)
                {
                    _objectContentCache = new ObjectContent[0];
                }
                return _objectContentCache;
            }
            set
            {
                // The first assignment only takes the array as given. Once an array exists (and a
                // read creates an empty one), values are appended: 3 cached items plus an
                // assignment of 2 gives 5. A null value then throws from AddRange.
                if (_objectContentCache == null)
                {
                    _objectContentCache = value;
                }
                else
                {
                    List<ObjectContent> objectContents =
                        new List<ObjectContent>(_objectContentCache);
                    objectContents.AddRange(value);
                    _objectContentCache = objectContents.ToArray();
                }
                // Set on every assignment, even an empty one, so the next EntityCache read
                // rebuilds.
                _objectContentUpdated = true;
            }
        }

        /// <summary>
        /// Turns the accumulated contents into entity objects through EntityManager.LoadEntities.
        /// It rebuilds when the cache is missing, empty or flagged, so an empty result is reloaded
        /// on every read.
        /// </summary>
        public IMoRef[] EntityCache
        {
            get
            {
                if (_entityCache == null || _entityCache.Length == 0 || _objectContentUpdated)
                {
                    _entityCache = EntityManager.LoadEntities(ObjectContentCache, Service.ApiVersion);
                    _objectContentUpdated = false;
                }
                return _entityCache;
            }
        }

        /// <summary>
        /// Filled once from EntityCache on first read and then kept. Later retrievals change
        /// EntityCache but not this list; the same holds for Hosts and VMs.
        /// </summary>
        public List<Datastore> Datastores
        {
            get
            {
                if (_datastores == null)
                {
                    _datastores = new List<Datastore>();
                    foreach (var entity in EntityCache)
                    {
                        if (entity is Datastore)
                        {
                            _datastores.Add((Datastore)entity);
                        }
                    }
                }
                return _datastores;
            }
        }

        public List<HostSystem> Hosts
        {
            get
            {
                if (_hosts == null)
                {
                    _hosts = new List<HostSystem>();
                    foreach (var entity in EntityCache)
                    {
                        if (entity is HostSystem)
                        {
                            _hosts.Add((HostSystem)entity);
                        }
                    }
                }
                return _hosts;
            }
        }

        public List<VirtualMachine> VMs
        {
            get
            {
                if (_vms == null)
                {
                    _vms = new List<VirtualMachine>();
                    foreach (var entity in EntityCache)
                    {
                        if (entity is VirtualMachine)
                        {
                            _vms.Add((VirtualMachine)entity);
                        }
                    }
                }
                return _vms;
            }
        }

        public ObjectContent[] RetrieveHostProfiles()
        {
            BaseLog.WriteLog("Retrieving hosts profiles...");
            // Like the other single-root retrievals below, this picks a root object from
            // Service.Content and a SelectionType, and the shared helper appends the result to
            // ObjectContentCache.
            return RetrieveByMORAndTraversalType(Service.Content.hostProfileManager, PropertyFilterSpecBuilder.SelectionType.HostProfiles);
        }

        public ObjectContent[] RetrieveRolesAndPrivileges()
        {
            BaseLog.WriteLog("Retrieving roles and privileges...");
            return RetrieveByMORAndTraversalType(Service.Content.authorizationManager, PropertyFilterSpecBuilder.SelectionType.AuthorizationManager);
        }

        public DistributedVirtualPort[] FetchAllDVPorts(ManagedObjectReference dvSwitch)
        {
            // An empty criteria object places no filter on the ports, unlike FetchActiveDVPorts.
            return Service.FetchDvPorts(dvSwitch, new DistributedVirtualSwitchPortCriteria());
        }

        public DistributedVirtualPort[] FetchActiveDVPorts(ManagedObjectReference dvSwitch)
        {
            DistributedVirtualSwitchPortCriteria criteria = new DistributedVirtualSwitchPortCriteria();
            // The ...Specified flag must be set with the value for the active filter to be sent
            // with the criteria.
            criteria.activeSpecified = true;
            criteria.active = true;
            return Service.FetchDvPorts(dvSwitch, criteria);
        }

        public ObjectContent[] RetrieveVpxSettings()
        {
            BaseLog.WriteLog("Retrieving VPX options...");
            return RetrieveByMORAndTraversalType(Service.Content.setting, PropertyFilterSpecBuilder.SelectionType.OptionManager);
        }

        public ObjectContent[] RetrieveCustomeFieldManagerContent()
        {
            BaseLog.WriteLog("Retrieving custom values...");
            return RetrieveByMORAndTraversalType(Service.Content.customFieldsManager, PropertyFilterSpecBuilder.SelectionType.CustomFieldManager);
        }

        public ObjectContent[] RetrieveFolderTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving Folder traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.Folder);
        }

        public ObjectContent[] RetrieveFolderNodeTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving FolderNode traversal");
            // The ...NodeTraversal variants use GetPropertyFilerSpecsForNode instead of
            // GetPropertyFilerSpecs; otherwise they behave like the plain traversal with the same
            // SelectionType.
            return RetrieveByMORAndTraversalTypeForNode(mor, PropertyFilterSpecBuilder.SelectionType.Folder);
        }

        public ObjectContent[] RetrieveDatacenterTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving datacenter traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.Datacenter);
        }

        public ObjectContent[] RetrieveDatacenterNodeTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving DatacenterNode traversal");
            return RetrieveByMORAndTraversalTypeForNode(mor, PropertyFilterSpecBuilder.SelectionType.Datacenter);
        }

        public ObjectContent[] RetrieveClusterTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving cluster traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.Cluster);
        }

        public ObjectContent[] RetrieveClusterComputeResourceNodeTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving cluster compute resource node traversal");
            return RetrieveByMORAndTraversalTypeForNode(mor, PropertyFilterSpecBuilder.SelectionType.Cluster);
        }

        public ObjectContent[] RetrieveComputeResourceTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving compute resource traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.ComputeResource);
        }

        public ObjectContent[] RetrieveComputeResourceNodeTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving compute resource node traversal");
            return RetrieveByMORAndTraversalTypeForNode(mor, PropertyFilterSpecBuilder.SelectionType.ComputeResource);
        }

        public ObjectContent[] RetrieveHostSystemTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving HostSystem traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.HostSystem);
        }

        public ObjectContent[] RetrieveVMTraversal(ManagedObjectReference mor)
        {
            BaseLog.WriteLog("Retrieving cluster traversal");
            return RetrieveByMORAndTraversalType(mor, PropertyFilterSpecBuilder.SelectionType.VirtualMachine);
        }
        public ObjectContent[] RetrieveRootObjectContent()
        {
            return RetrieveByMORAndTraversalType(Service.Content.rootFolder, PropertyFilterSpecBuilder.SelectionType.RootObject);
        }

        public ObjectContent[] RetrieveCollectionTreeContent()
        {
            // Unlike the helpers below, the collection-tree specs are built without the API
            // version.
            PropertyFilterSpec[] specs = PropertyFilterSpecBuilder.GetSpecsForCollectionTree(Service.Content.rootFolder);
            var oc = Service.RetrieveProperties(specs, true);
            ObjectContentCache = oc;
            return oc;
        }

        /// <summary>
        /// Every traversal retrieval ends here or in the node variant: specs come from the builder
        /// for the root and type, and the contents are returned and added to ObjectContentCache.
        /// </summary>
        public ObjectContent[] RetrieveByMORAndTraversalType(ManagedObjectReference mor, PropertyFilterSpecBuilder.SelectionType travType)
        {
            PropertyFilterSpec[] specs = PropertyFilterSpecBuilder.GetPropertyFilerSpecs(mor, travType, Service.ApiVersion);
            ObjectContent[] oc = Service.RetrieveProperties(specs, true);
            ObjectContentCache = oc;
            return oc;
        }

        public ObjectContent[] RetrieveByMORAndTraversalTypeForNode(ManagedObjectReference mor, PropertyFilterSpecBuilder.SelectionType travType)
        {
            PropertyFilterSpec[] specs = PropertyFilterSpecBuilder.GetPropertyFilerSpecsForNode(mor, travType, Service.ApiVersion);
            var oc = Service.RetrieveProperties(specs, true);
            ObjectContentCache = oc;
            return oc;
        }

        /// <summary>
        /// The RetrieveContentFor... overloads pass straight to Retriever and do not touch
        /// ObjectContentCache or the entity lists.
        /// </summary>
        public ObjectContent[] RetrieveContentForObject(ManagedObjectReference mor, string propertyName)
        {
           return Retriever.RetrieveContentForObject(mor,propertyName);
        }

        public ObjectContent[] RetrieveContentForObject(ManagedObjectReference mor, string[] propertyNames)
        {
            return Retriever.RetrieveContentForObject(mor, propertyNames);
        }

        public ObjectContent[] RetrieveContentForMultipleObjects(ManagedObjectReference[] mors, string[] propertyNames)
        {
            // Defaults log to true.
            return RetrieveContentForMultipleObjects(mors, propertyNames, true);
        }

        public ObjectContent[] RetrieveContentForMultipleObjects(ManagedObjectReference[] mors, string propertyName, bool log)
        {
            return Retriever.RetrieveContentForMultipleObjects(mors, new[] { propertyName }, log);
        }

        public ObjectContent[] RetrieveContentForMultipleObjects(ManagedObjectReference[] mors, string[] propertyNames, bool log)
        {
            return Retriever.RetrieveContentForMultipleObjects(mors, propertyNames, log);
        }

        public ObjectContent[] RetrieveCpuCountTraversal(ManagedObjectReference moRef)
        {
            if (moRef == null)
                moRef = Service.Content.rootFolder;
            return RetrieveByMORAndTraversalType(Service.Content.rootFolder, PropertyFilterSpecBuilder.SelectionType.CpuCount);
        }

        /// <summary>
        /// Builds a reference from the raw type and value strings and reads
        /// VIPropertySets.CheckPermissionPropertySet for it through the retriever.
        /// </summary>
        public ObjectContent[] CheckPermission(string moRefType, string moRefValue)
        {
            var mor = new ManagedObjectReference
            {
                type = moRefType,
                Value = moRefValue
            };
            return RetrieveContentForObject(mor, VIPropertySets.CheckPermissionPropertySet);
        }

        /// <summary>
        /// Both plain and EvteTo distributed switches are collected, and only their active ports
        /// are fetched.
        /// </summary>
        public Dictionary<ManagedObjectReference, List<DistributedVirtualPort>> RetrieveDVPortsForAllDVSwitches(VISelectionData theData)
        {
            Dictionary<ManagedObjectReference, List<DistributedVirtualPort>> portPerDVSMap = new Dictionary<ManagedObjectReference, List<DistributedVirtualPort>>();

            List<ObjectContent> objects = new List<ObjectContent>();
            // Takes switches of both type names from the already collected selection data, so
            // switches not present in theData are not queried.
            objects.AddRange(theData.RetrieveContentByType("DistributedVirtualSwitch"));
            objects.AddRange(theData.RetrieveContentByType("EvtetoDistributedVirtualSwitch"));

            ManagedObjectReference[] dvses = ObjectContentParser.GetMORs(objects).ToArray();

            // One FetchActiveDVPorts call per switch, in turn. Each switch gets an entry keyed by
            // the reference returned by GetMORs, even when it has no active ports.
            foreach (ManagedObjectReference dvs in dvses)
            {
                List<DistributedVirtualPort> ports = new List<DistributedVirtualPort>();
                BaseLog.WriteLog("Fetching ports for DVS: " + dvs.Value);
                ports.AddRange(FetchActiveDVPorts(dvs));
                portPerDVSMap.Add(dvs, ports);
            }

            return portPerDVSMap;
        }

        public List<UserSearchResult> RetrieveUsersForAllDomains(string hostName)
        {
            BaseLog.WriteLog("Retrieving users for all domains...");
            // The user-directory retrieval also appends its contents to ObjectContentCache.
            ObjectContent[] userDirObjects = RetrieveByMORAndTraversalType(Service.Content.userDirectory, PropertyFilterSpecBuilder.SelectionType.UserDirectory);
            List<string> domains = ObjectContentParser.GetADDomainList(userDirObjects);
            //also get users from the host system
            domains.Add(null);
            List<UserSearchResult> users = new List<UserSearchResult>();
            foreach (string domain in domains)
            {
                BaseLog.WriteLog("Retrieving users for domain: \"" + domain + "\"");
                // Principals from a null or empty domain are labelled with hostName. With domains
                // ["CORP", null], the CORP users are labelled CORP and the local users hostName.
                string vPrincipalDomain = string.IsNullOrEmpty(domain) ? hostName : domain;
                // The empty search string and flags go to RetrieveUserGroups unchanged.
                users.AddRange(ObjectContentParser.AddDomainToPrincipals(Service.RetrieveUserGroups(domain, "", null, null, false, true, true), vPrincipalDomain));
            }
            return users;
        }

        /// <summary>
        /// Works in two passes: it starts a compliance-check task for every profile, then waits on
        /// each and appends the returned results to that profile's ComplianceResults.
        /// </summary>
        public void GetAndFillComplianceResults(List<HostProfile> list)
        {
            int resultsCount = 0;
            Dictionary<CSoapTask, HostProfile> tasks = new Dictionary<CSoapTask, HostProfile>();

            foreach (HostProfile profile in list)
            {
                try
                {
                    // A profile whose task cannot be created is logged and left out. Only fatal
                    // errors and VIMethodNotFoundException stop the whole run.
                    tasks.Add(Service.CreateCheckProfileComplianceTask(profile.Mor, null), profile);
                }
                catch (Exception e)
                {
                    if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                        throw;

                    if (e is VIMethodNotFoundException)
                        throw;

                    //if one host profile hang up we proceed with other one
                    BaseLog.WriteLog(e);
                }
            }
            foreach (CSoapTask task in tasks.Keys)
            {
                try
                {
                    // A null TaskInfo or a null result adds nothing. A result of another type
                    // fails the cast and is handled by the catch below.
                    Evteto.Calderex.Vim.TaskInfo taskInfo = task.WaitForTaskComplete(1000);
                    ComplianceResult[] results = null;
                    if (taskInfo != null)
                    {
                        results = (ComplianceResult[])taskInfo.result;
                    }
                    if (results != null)
                    {
                        resultsCount += results.Length;
                        tasks[task].ComplianceResults.AddRange(results);
                    }
                }
                catch (Exception e)
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendLine("Check Host Profile Compliance exception.");

                    // Builds a log message naming the failing profile, then moves on to the next
                    // task unless the error is one of the three fatal types.
                    HostProfile profile = tasks[task];
                    if (profile?.Mor == null)
                    {
                        message.AppendLine("MoRef is null.");
                    }
                    else
                    {
                        message.AppendLine("MoRef Type: " + profile.Mor.type + "; Value: " + profile.Mor.Value);
                    }

                    message.AppendLine("Name: " + profile.Name);

                    BaseLog.WriteError(message.ToString(), e);

                    if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                        throw;
                }
            }

            // An empty list ends quietly. Otherwise zero results across all profiles throws; 3
            // profiles giving 2, 0 and a failed task give a count of 2 and only log.
            if (list.Count > 0)
            {
                if (resultsCount == 0)
                    throw new VINoComplianceResultsCollected("No compliance results collected");
                BaseLog.WriteLog("Collected {0} compliance results.", resultsCount);
            }
        }

        /// <summary>
        /// Adds up the lengths of the hardware.cpuPkg arrays of every retrieved object that
        /// selectionData reports as a child of moRef. Two such hosts with 2 and 1 packages give 3.
        /// </summary>
        public int RetrieveAndGetCpuCount(ManagedObjectReference moRef)
        {
            ObjectContent[] cpuContent = RetrieveCpuCountTraversal(moRef);
            // A null retrieval means 0 CPUs; an empty array also gives 0 because the loop never
            // runs.
            if (cpuContent == null)
            {
                return 0;
            }

            VISelectionData selectionData = new VISelectionData();
            // The selection data is filled with the same contents so IsChildOf can check each
            // object's place under moRef.
            selectionData.AddContent(cpuContent);

            int cpuCount = 0;
            for (int i = 0; i < cpuContent.Length; i++)
            {
                if (cpuContent[i].propSet != null && selectionData.IsChildOf(cpuContent[i], moRef, true))
                {
                    foreach (DynamicProperty prop in cpuContent[i].propSet)
                    {
                        if (prop != null)
                        {
                            if (prop.name == "hardware.cpuPkg")
                            {
                                object[] test = (object[])prop.val;
                                // Note: According documentation, The hardware.cpuPkg property object is a read-only virtual list. Each element in the list {HostCpuPackage} represents an available CPU package on the host.
                                cpuCount += test.Length;
                            }
                        }
                    }
                }
            }
            return cpuCount;
        }

        public ELicenseEdition GetLicenseEdition()
        {
            // VC and GSX return without any server call; only the other host types query the
            // license manager.
            switch (HostType)
            {
                case EHostType.VC:
                    {
                        //there's no license edition for VC, so we return value which is not checked anywhere
                        return ELicenseEdition.VC;
                    }
                case EHostType.GSX:
                    {
                        return ELicenseEdition.GSX;
                    }
            }

            //checking for FreeESXi
            try
            {
                // Asks only for the license manager's featureInfo property, so each content's
                // first property is expected to hold the LicenseFeatureInfo array.
                PropertySpec propSpec = new PropertySpec();
                propSpec.all = false;
                propSpec.allSpecified = true;
                propSpec.type = Service.Content.licenseManager.type;
                propSpec.pathSet = new string[] { "featureInfo" };

                ObjectSpec objSpec = new ObjectSpec();
                objSpec.obj = Service.Content.licenseManager;
                objSpec.skip = false;

                PropertyFilterSpec propertyFilterSpec = new PropertyFilterSpec();
                propertyFilterSpec.propSet = new [] { propSpec };
                propertyFilterSpec.objectSet = new [] { objSpec };

                var objectContents = Service.RetrieveProperties(new[] { propertyFilterSpec }, true);

                foreach (var content in objectContents)
                {
                    if (content.propSet.Length > 0)
                    {
                        foreach (LicenseFeatureInfo featureInfo in (LicenseFeatureInfo[])content.propSet[0].val)
                        {
                            // A feature with key "esxBasic" marks the host as FreeESXi; the first
                            // match returns.
                            if (featureInfo.key == "esxBasic")
                            {
                                return ELicenseEdition.FreeESXi;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Non-fatal errors, such as a missing property set or a failed cast, are logged
                // and end in FullESX, the same as when no matching feature is found.
                BaseLog.WriteLog("GetLicenseEdition failed: '{0}'.", ex.Message);
                if (ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
                    throw;
            }
            return ELicenseEdition.FullESX;
        }

        /// <summary>
        /// Reads the session manager's currentSession property. An empty string is returned when
        /// the reply, the property or its value is missing.
        /// </summary>
        public string GetCurrentSession()
        {
            string sessionKey = string.Empty;

            PropertyFilterSpec[] specs = PropertyFilterSpecBuilder.GeneratePropertyFilerSpecForMultipleObjects(new ManagedObjectReference[] { Service.Content.sessionManager }, new string[] { "currentSession" });
            var cur_session = Service.RetrieveProperties(specs, true);
            if (cur_session != null && cur_session.Length > 0 &&
                cur_session[0].propSet != null &&
                cur_session[0].propSet.Length > 0 &&
                cur_session[0].propSet[0].val != null)
            {
                sessionKey = ((UserSession)cur_session[0].propSet[0].val).key;
            }

            return sessionKey;
        }

        public DateTime GetServerTime()
        {
            return Service.CurrentTime(VITypeHelper.GetServiceInstanceMOR());
        }

        /// <summary>
        /// Requests a console ticket for the VM with the given value. The array order is host,
        /// port, portSpecified ("True" or "False"), cfgFile, ticket, and callers depend on that
        /// order.
        /// </summary>
        public string[] AcquireTicket(string moRefValue)
        {
            var mor = new ManagedObjectReference()
            {
                type = "VirtualMachine",
                Value = moRefValue
            };

            VirtualMachineMksTicket ticket = Service.AcquireMksTicket(mor);
            string[] connParams = new string[] { ticket.host, ticket.port.ToString(),
                                                 ticket.portSpecified.ToString(), ticket.cfgFile,
                                                 ticket.ticket };
            return connParams;
        }

        /// <summary>
        /// Subtracts the stored offset and converts to UTC. If the local clock is 10 s ahead, local
        /// 12:00:10 maps to server 12:00:00 before conversion.
        /// </summary>
        internal DateTime ToServerTime(DateTime timeLocal)
        {
            // Lazy fallback; the constructor has already set the span in the normal path.
            if (m_ServerToLocalSpan == null)
                initServerTimeSpans();

            return (timeLocal - m_ServerToLocalSpan!.Value).ToUniversalTime();
        }

        public TimeSpan ServerToLocalTimeDiff
        {
            get
            {
                if (m_ServerToLocalSpan == null)
                    initServerTimeSpans();

                return m_ServerToLocalSpan!.Value;
            }
        }

        /// <summary>
        /// Refreshes the offset but, unlike the constructor, does not check it against the allowed
        /// difference.
        /// </summary>
        public void SyncTimeDifference()
        {
            initServerTimeSpans();
        }

        protected void initServerTimeSpans()
        {
            // The server time is read before DateTime.UtcNow, so the round-trip delay of the call
            // adds to the offset. Local 12:00:10.3 against a server reply of 12:00:10.0 stores
            // +0.3 s.
            DateTime serverTime = GetServerTime();
            DateTime utcTime = DateTime.UtcNow;

            // Brings the server value to UTC so both sides of the subtraction use the same kind.
            serverTime = serverTime.ToUniversalTime();

            // Server-local
            m_ServerToLocalSpan = utcTime - serverTime;
        }

        /// <summary>
        /// Under the lock it disposes and clears the service and the tag connection, so a second
        /// call finds both null and does nothing more. The entry in the shared cache is left in
        /// place.
        /// </summary>
        public void Dispose()
        {
            lock (_syncObj)
            {
                BaseLog.WriteLog("[Soap] Connection '{0}' is disposing.", _key);
                if (Service != null)
                {
                    Service.Dispose();
                    Service = null;
                }

                if (_vcsConnection != null)
                {
                    _vcsConnection.Dispose();
                    _vcsConnection = null;
                }
            }
        }

        public void Reconnect(int timeoutMilliseconds)
        {
            BaseLog.WriteLog("[Soap] Reconnecting '{0}'.", BaseLog.LogSecureData ? _key : _keySecured);
            // When Service has been cleared by Dispose, the call is skipped.
            Service?.Reconnect(timeoutMilliseconds);
        }

        /// <summary>
        /// Returns one entry per host in Hosts, keyed by the host's reference value. A host that is
        /// down or has no NICs, or whose query fails, keeps an empty list.
        /// </summary>
        internal Dictionary<string, List<PhysicalNicHintInfo>> RetrievePnicNetworkHintsForAllHosts()
        {
            Dictionary<string, List<PhysicalNicHintInfo>> hints = new Dictionary<string, List<PhysicalNicHintInfo>>();
            foreach (HostSystem host in Hosts)
            {
                hints[host.VimObject.Value] = new List<PhysicalNicHintInfo>();
                try
                {
                    // All of these must hold before querying; a missing NetworkInfo throws inside
                    // the try and is logged as a failed host.
                    if (host.IsAlive &&
                        host.ConfigManager != null &&
                        host.ConfigManager.networkSystem != null &&
                        host.NetworkInfo.pnic != null &&
                        host.NetworkInfo.pnic.Length > 0)
                    {
                        List<string> pnicNames = new List<string>();
                        // The network hint query is asked for every physical NIC device name of
                        // the host in one call.
                        foreach (PhysicalNic physicalNic in host.NetworkInfo.pnic)
                        {
                            pnicNames.Add(physicalNic.device);
                        }
                        hints[host.VimObject.Value].AddRange(Service.QueryNetworkHint(host.ConfigManager.networkSystem, pnicNames.ToArray()));
                    }
                    else
                    {
                        BaseLog.WriteWarn("Host {0} ({1}) seems to be dead, excluding from pnic hint query", host.Name, host.VimObject.Value);
                    }
                }
                catch (Exception e)
                {
                    BaseLog.WriteError("Failed to query pnic hints for host {0} ({1}): {2}", host.Name, host.VimObject.Value, e.Message);
                    if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                        throw;
                }
            }
            return hints;
        }

        #region ITagsRetriever

        /// <summary>
        /// With ForceTagsViaVCloudSuiteSDK on, API 6.0 or higher is enough; otherwise 6.5 or higher
        /// is needed. At API 6.0 this is true only when forced. It selects which script text the
        /// tag error paths attach.
        /// </summary>
        public bool UseVClodeSuiteSdkForTags =>
            ReporterRegistrySettings.ForceTagsViaVCloudSuiteSDK ?
                ApiVersion.Is60orHigher() :
                ApiVersion.Is65orHigher();

        /// <summary>
        /// Always throws; used by the PSC getters as a version guard.
        /// </summary>
        public static void Throw_PSC_Not_Supported()
        {
            throw new NotSupportedException("caldeRex 6.0 or higher required for PSC operations.");
        }

        /// <summary>
        /// Creates the tag connection on first use and keeps it until Dispose. The endpoint is the
        /// PSC URI from the server settings when one is found, otherwise the connection's own host
        /// and port.
        /// </summary>
        private VcsTagsManager VcsTagsManager
        {
            get
            {
                if (_vcsConnection == null)
                {
                    Uri pscUri = GetPscUri();

                    if (pscUri != null)
                    {
                        // A "localhost" URI from the server refers to the server itself, so the
                        // connection host is used in its place while the URI's port is kept.
                        var isLocalHost = string.Equals("localhost", pscUri.Host, StringComparison.InvariantCultureIgnoreCase);
                        _vcsConnection = new VcsConnection(
                            isLocalHost ? ConnSpec.Host : pscUri.Host,
                            pscUri.Port,
                            ConnSpec.Host,
                            ConnSpec.User,
                            ConnSpec.Password,
                            _netSecPolicy);
                    }
                    else
                    {
                        _vcsConnection = new VcsConnection(
                            ConnSpec.Host,
                            ConnSpec.Port,
                            ConnSpec.Host,
                            ConnSpec.User,
                            ConnSpec.Password,
                            _netSecPolicy);
                    }
                }

                return _vcsConnection.VcsTagsManager;
            }
        }

        /// <summary>
        /// Reads the server settings (adding them to ObjectContentCache) and returns the value of
        /// the option whose key matches SsoAdminUri, ignoring case. Null is returned when the
        /// setting is absent or anything non-fatal fails, including a malformed URI.
        /// </summary>
        private Uri GetPscUri()
        {
            try
            {
                var oc = RetrieveVpxSettings();

                if (oc != null && oc.Length > 0)
                {
                    // Only the first returned object is inspected.
                    foreach (var prop in oc[0].propSet)
                    {
                        if (string.Equals(prop.name, "setting", StringComparison.CurrentCultureIgnoreCase))
                        {
                            var ssoVal = Array.Find(prop.val as OptionValue[], IsConfigVpxdSsoAdminUri);
                            if (ssoVal != null)
                            {
                                return new Uri(ssoVal.value as string);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                BaseLog.WriteError("Failed to retrieve PSC host.", e);
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
            }

            return null;
        }

        /// <summary>
        /// Writes every option key and value from the server settings to the info log, with the
        /// same fatal-error rule as GetPscUri.
        /// </summary>
        private void PrintAllSettings()
        {
            try
            {
                var oc = RetrieveVpxSettings();

                if (oc != null && oc.Length > 0)
                {
                    BaseLog.WriteInfo("Host {0} setting:", Host);
                    foreach (var prop in oc[0].propSet)
                    {
                        if ("setting".Equals(prop.name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (var optionValue in (OptionValue[])prop.val)
                            {
                                BaseLog.WriteInfo("    [{0}]={1}", optionValue.key, optionValue.value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Failed to retrieve Properties.", ex);
                if (ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
                    throw;
            }
        }

        private static bool IsConfigVpxdSsoAdminUri(OptionValue optionValue)
        {
            return SsoAdminUri.Equals(optionValue.key, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Turns each tag from the tag manager into a CInvSvcTagInfo whose service id uses the
        /// tag's GUID string and the fixed type name "InventoryServiceTag".
        /// </summary>
        public CInvSvcTagInfo[] QueryAllTagInfos()
        {
            var tags = VcsTagsManager.ListTags(Host);
            var arrResult = new List<CInvSvcTagInfo>();

            foreach (var tag in tags.Values)
            {
                var tagInfo = new CInvSvcTagInfo(
                    new CInvSvcQueryServiceId(tag.ID.StrGuid, "InventoryServiceTag", string.Empty),
                    tag.Name,
                    tag.Description,
                    tag.Category
                    );
                arrResult.Add(tagInfo);
            }

            return arrResult.ToArray();
        }

        public Dictionary<Full_ID, VmwTag> GetTags()
        {
            // The key generator carries only the connection host; the same setup is used by
            // GetTagAssignment.
            KeyGenerator keyGenerator = new KeyGenerator
            {
                HostName = Host,
            };

            return VcsTagsManager.ListTags(keyGenerator);
        }

        /// <summary>
        /// Returns the new tag id on success. Any non-fatal failure becomes a TagsException
        /// carrying the full message chain, a script line for diagnostics, the category GUID and
        /// the action name.
        /// </summary>
        public Full_ID CreateTag(Full_ID cat_Full_ID, string name, string description)
        {
            TagsException vmwTagsExc = null;
            try
            {
                return VcsTagsManager.CreateTag(cat_Full_ID, name, description);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                vmwTagsExc = new TagsException(ReadExceptionMessagesRecursive(e), e);
            }

            // The script text follows the same SDK switch used by the attach and detach paths, so
            // it matches the call style in use for this API version.
            if (UseVClodeSuiteSdkForTags)
            {
                vmwTagsExc.Script = $"VcsTagsManager.CreateTag({cat_Full_ID.StrFull_ID}, {name}, {description});";
            }
            else
            {
                StringBuilder script = new StringBuilder();
                script.Append($"categoryRef = {cat_Full_ID.StrGuid}; name = {name}; description = {description};");
                script.AppendLine();
                script.AppendLine("_service.CreateTag(categoryMoRef, name, description);");
                vmwTagsExc.Script = script.ToString();
            }

            vmwTagsExc.S_CategoryRef = cat_Full_ID.StrGuid;
            vmwTagsExc.Action = "CreateTag";
            // Thrown after the catch block ends; the original exception is kept as the inner
            // exception.
            throw vmwTagsExc;
        }

        /// <summary>
        /// Non-fatal failures are rethrown as a plain Exception naming the tag GUID, with the
        /// original inside; DeleteCategory, CreateCategory and the detach and attach paths follow
        /// the same pattern.
        /// </summary>
        public void DeleteTag(Full_ID tag_Full_ID)
        {
            try
            {
                VcsTagsManager.DeleteTag(tag_Full_ID);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                throw new Exception("DeleteTag failed. TagRef: '" + tag_Full_ID.StrGuid + "'", e);
            }
        }

        public List<VmwTagAssignment> GetTagAssignment()
        {
            KeyGenerator keyGenerator = new KeyGenerator
            {
                HostName = Host
            };

            return VcsTagsManager.ListTagAssignmentInfo(NetworksCache, keyGenerator);
        }

        /// <summary>
        /// Joins the messages of the exception and each inner exception, one per line, outermost
        /// first. An outer "A" wrapping "B" gives "A", a newline, "B", a newline; a null input
        /// gives an empty string.
        /// </summary>
        public static string ReadExceptionMessagesRecursive(Exception exc)
        {
            StringBuilder sb = new StringBuilder();

            for (; exc != null; exc = exc.InnerException)
            {
                sb.AppendLine(exc.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// On non-fatal failure it throws a TagsException holding the message chain, a diagnostic
        /// script, the tag GUID, the entity reference and the action name.
        /// </summary>
        public void AttachTagToEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            try
            {
                VcsTagsManager.AttachTagToEntity(tagFull_ID, entityRef, entityType);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                TagsException vmwTagsException = new TagsException(ReadExceptionMessagesRecursive(e), e);

                if (UseVClodeSuiteSdkForTags)
                {
                    vmwTagsException.Script = $"VcsTagsManager.AttachTagToEntity({tagFull_ID.StrFull_ID}, {entityRef}, {entityType});";
                }
                else
                {
                    StringBuilder script = new StringBuilder();
                    script.Append($"tagRef = {tagFull_ID.StrGuid}; entityRef = {entityRef}; entityType = {entityType};");
                    script.AppendLine();
                    script.AppendLine("_service.AttachTagToEntity(tagManager, entityMoRef, tagMoRef);");
                    vmwTagsException.Script = script.ToString();
                }

                vmwTagsException.S_TagRef = tagFull_ID.StrGuid;
                vmwTagsException.S_MoRef = entityRef;
                vmwTagsException.Action = "AttachTagToEntity";
                throw vmwTagsException;
            }
        }

        /// <summary>
        /// Passes through to the tag manager with no error wrapping, so any exception reaches the
        /// caller unchanged; the same holds for the detach counterpart.
        /// </summary>
        public string AttachTagToMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string, string)> entities)
        {
            return VcsTagsManager.AttachTagToMultipleObjects(tagFull_ID, entities);
        }

        public string DetachTagFromMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string, string)> entities)
        {
            return VcsTagsManager.DetachTagFromMultipleObjects(tagFull_ID, entities);
        }

        public void DetachTagFromEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            try
            {
                VcsTagsManager.DetachTagFromEntity(tagFull_ID, entityRef, entityType);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                TagsException vmwTagsException = new TagsException(ReadExceptionMessagesRecursive(e), e);

                if (UseVClodeSuiteSdkForTags)
                {
                    vmwTagsException.Script = $"VcsTagsManager.DetachTagFromEntity({tagFull_ID.StrID}, {entityRef}, {entityType});";
                }
                else
                {
                    StringBuilder script = new StringBuilder();
                    script.Append($"tagRef = {tagFull_ID.StrGuid}; entityRef = {entityRef}; entityType = {entityType};");
                    script.AppendLine();
                    script.AppendLine("_service.DetachTagFromEntity(tagManager, , entityMoRef, tagMoRef);");
                    vmwTagsException.Script = script.ToString();
                }

                vmwTagsException.S_TagRef = tagFull_ID.StrGuid;
                vmwTagsException.S_MoRef = entityRef;
                vmwTagsException.Action = "DetachTagFromEntity";
                throw vmwTagsException;
            }
        }

        public Full_ID CreateCategory(string name, string description, EInventoryServiceCategoryCardinality cardinality)
        {
            try
            {
                return VcsTagsManager.CreateCategory(name, description, cardinality);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                throw new Exception($"CreateCategory failed. Name: '{name}', Description: '{description}', Cardinality: '{cardinality}'.", e);
            }
        }

        public void DeleteCategory(Full_ID cat_Full_ID)
        {
            try
            {
                VcsTagsManager.DeleteCategory(cat_Full_ID);
            }
            catch (Exception e)
            {
                if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                    throw;
                throw new Exception("DeleteCategory failed. CategoryRef: '" + cat_Full_ID.StrGuid + "'", e);
            }
        }

        public CInvSvcCategoryInfo[] QueryAllCategoryInfos()
        {
            return VcsTagsManager.ListCategories(string.Empty).ToArray();
        }

        /// <summary>
        /// Reports every id as local without reading the argument.
        /// </summary>
        public bool IsServiceIdLocal(CInvSvcQueryServiceId entityId)
        {
            return true;
        }

        /// <summary>
        /// Builds a System.Version from the API version's text, which throws if that text is not in
        /// dotted numeric form.
        /// </summary>
        public Version GetVIVersion()
        {
            return new Version(ApiVersion.ToString());
        }

        /// <summary>
        /// Below API 6.0 this throws NotSupportedException. A found URI is kept as a string for
        /// later calls, while a missing one is not stored, so each call retries the settings lookup
        /// until one is found.
        /// </summary>
        public string GetPSC_Uri()
        {
            if (!ApiVersion.Is60orHigher())
                Throw_PSC_Not_Supported();

            if (string.IsNullOrEmpty(m_PSC_Uri))
            {
                var uri = GetPscUri();
                if (uri == null)
                    return null;
                m_PSC_Uri = uri.ToString();
            }

            return m_PSC_Uri;
        }

        /// <summary>
        /// Also requires 6.0 or higher. The first call creates the tag connection if needed, and
        /// the list is stored once it is not null.
        /// </summary>
        public string[] GetLinkedPscUris()
        {
            if (!ApiVersion.Is60orHigher())
                Throw_PSC_Not_Supported();

            if (_linkedPscUris == null)
            {
                _linkedPscUris = VcsTagsManager.LinkedPscUris;
            }

            return _linkedPscUris;
        }

        #endregion
        /// <summary>
        /// Option key searched for by GetPscUri; the match ignores case.
        /// </summary>
        public const string SsoAdminUri = "config.vpxd.sso.admin.uri";
        private VcsConnection _vcsConnection;
        private string m_PSC_Uri;
        private string[] _linkedPscUris;

        /// <summary>
        /// Holds the credentials and PSC endpoint for tag operations and creates the tag manager
        /// only on first access. The constructor throws ArgumentNullException for any null string
        /// or policy.
        /// </summary>
        private class VcsConnection : IDisposable
        {
            private readonly string _managementNode;
            private readonly string _username;
            private readonly string _password;
            private readonly string _pscHost;
            private readonly int _pscPort;
            private readonly INetSecPolicy _netSecPolicy;
            private VcsTagsManager _vcsTagsManager;

            public VcsConnection(string pscHost, int pscPort, string managementNode, string user, string password, INetSecPolicy netSecPolicy)
            {
                _managementNode = managementNode ?? throw new ArgumentNullException(nameof(managementNode));
                _username = user ?? throw new ArgumentNullException(nameof(user));
                _password = password ?? throw new ArgumentNullException(nameof(password));
                _pscHost = pscHost ?? throw new ArgumentNullException(nameof(pscHost));
                _pscPort = pscPort;
                _netSecPolicy = netSecPolicy ?? throw new ArgumentNullException(nameof(netSecPolicy));
            }

            /// <summary>
            /// The manager is created once and reused by every call through this connection.
            /// </summary>
            public VcsTagsManager VcsTagsManager =>
                _vcsTagsManager ?? (_vcsTagsManager = VcsTagsManager.Create(_pscHost, _pscPort, _managementNode, _username, _password, _netSecPolicy));

            /// <summary>
            /// Disposes the manager only if it was ever created; the reference is not cleared
            /// afterwards.
            /// </summary>
            public void Dispose()
            {
                _vcsTagsManager?.Dispose();
            }
        }
    }
}
