/*
 * Acts as the COM-visible entry point of a data provider for a single Hyper-V host, failover
 * cluster or SCVMM server. Login records the target name and credentials and builds a
 * ConnectionHolder. It then validates the target according to HostType, checks clock skew, and
 * creates the performance and event managers plus helper caches. Login relies on HostType having
 * been set first. When ConnectionHolder needs credentials for a server, it calls back into
 * connHolderCredProvider, which resolves the server through the lazily created entity manager and
 * the per-entity credentials stored by ISetCredentials.Set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading; 
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using SelvoVio;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Events;
using MelneRio.DataProvider.HyperV.Inventory;
using MelneRio.DataProvider.HyperV.Performance;
using MelneRio.DataProvider.HyperV.SCVMM;
using CylenoNet;

namespace MelneRio.DataProvider.HyperV
{
    [ComVisible(true), Guid("B44D73BD-66ED-468d-AE4C-EE5C98751F15"), ClassInterface(ClassInterfaceType.None)]
    public class Service : IHyperVService, IService, ISetCredentials
    {
        /// <summary>
        /// One minute (0 hours, 1 minute, 0 seconds).
        /// </summary>
        public static readonly TimeSpan WmiPropDefaultUpdateInterval = new TimeSpan(0, 1, 0);
        
        #region General properties
        public ScalabilityMode ScalabilityMode {get; set;}
        /// <summary>
        /// The COM-facing int is cast straight to and from the enum with no range check, so any int
        /// passed in is stored as is.
        /// </summary>
        int IService.ScalabilityMode
        {
            get { return (int)ScalabilityMode; }
            set { ScalabilityMode = (ScalabilityMode)value; }
        }

        /// <summary>
        /// Zero or a negative value turns the clock-skew check in checkTargetHostTimeDiff off.
        /// </summary>
        public int AllowedTimeDiffInSec { get; set; }
        /// <summary>
        /// Absolute whole seconds between host and local UTC, measured during the last Login.
        /// </summary>
        public double TimeDifferenceInSec { get { return m_TargetHostTimeDiffInSec; } }
        public NetworkCredential Creds { get; private set; }
        /// <summary>
        /// The name passed to Login; it is null until Login runs.
        /// </summary>
        public string Host { get { return m_About.FullName; } }

        internal ConnectionHolder Connections { get; private set; }
        internal PSVmmHelper SCVMMServer { get; private set; }
        internal VhdPathFinder VhdPathFinder { get; private set; }
        internal ClusterPerfManager ClusterPerfManager { get; private set; }
        internal SnapshotFilesCache SnapshotFilesCache { get; private set; }
        /// <summary>
        /// The property shares its name with the DataLoader namespace, which is why the type is
        /// written namespace-qualified.
        /// </summary>
        internal DataLoader.DataLoader DataLoader { get; private set; }
        internal VmPropHolder VmPropHolder { get; private set; }
        public bool ForceCredentialsValidation { get; set; }
        #endregion

        private EntityManager m_EntityManager;
        private int m_TargetHostTimeDiffInSec;
        private AboutInfo m_About = new AboutInfo();
        /// <summary>
        /// Credentials set per entity through ISetCredentials.Set, matched with
        /// MoRefNoCaseEqualityComparer rather than by reference.
        /// </summary>
        private Dictionary<IMoRef, NetworkCredential> m_Credentials = new Dictionary<IMoRef, NetworkCredential>(MoRefNoCaseEqualityComparer.Instance);
        private IPerfManager m_PerfManager;
        private IEventManager m_EventManager;
        
        /// <summary>
        /// The log is started and the unhandled-exception handler is registered before any other
        /// member can run.
        /// </summary>
        public Service()
        {
            Log.Instance.Start();
            UnhandledExHandler.Init(Log.Instance);
        }

        #region ISetCredentials implementation
        public void SetCredentials(string i_Server, string i_User, string i_Pass)
        {
            // for managed use as COM not supported, but for database credentials usage
            throw new NotSupportedException();
        }
        #endregion

        #region IHyperVService implementation
        /// <summary>
        /// Runs in a fixed order: connection holder, SCVMM session if needed, target validation,
        /// time check, and then the managers. The managers are only replaced once every check has
        /// passed.
        /// </summary>
        public void Login(string i_Host, string i_UserName, string i_Password)
        {
            Log.Instance.Info($"Trying to logon to {i_Host}. Collection target is {m_About.HostType}"); 
            try
            {
                m_About.FullName = i_Host;
                Creds = new NetworkCredential(i_UserName, i_Password);
                // connHolderCredProvider is handed over as a callback so the holder can get
                // per-server credentials at the moment it connects.
                Connections = new ConnectionHolder(Creds, connHolderCredProvider, Log.Instance, MonitorServiceSettings.HvWmiRewindable, MonitorServiceSettings.HvWmiEnumBlockSize);
                // The flag is copied here, so setting ForceCredentialsValidation after Login does
                // not affect the current holder.
                Connections.ForceCredentialsValidation = ForceCredentialsValidation;

                // For SCVMM the session is opened here, because checkConnection does nothing for
                // that host type.
                if (m_About.HostType == HostTypes.HyperV_SCVMM)
                    createScVmmConnection();
                
                checkConnection();
                // Throws SEC_E_TIME_SKEW when the host clock is outside the allowed range, which
                // makes the whole login fail.
                checkTargetHostTimeDiff();

                m_PerfManager = new PerfManager(this);
                m_EventManager = new EventManager(this);

                VhdPathFinder = new VhdPathFinder(this);
                ClusterPerfManager = new ClusterPerfManager();
                SnapshotFilesCache = new SnapshotFilesCache(this);
                DataLoader = new DataLoader.DataLoader();
                VmPropHolder = new VmPropHolder();

                Log.Instance.Info("Connection to " + i_Host + " has been established.");
            }
            catch (Exception e)
            {
                Log.Instance.Error(e, "Unable to logon to server " + i_Host + ".");
                // Drops any WMI connections opened during the failed attempt.
                Connections.ClearAll();

                // The inner exception is inspected first. If there is none and the error is a
                // PowerShell RemoteException, its serialized remote exception is inspected
                // instead, with HResult read dynamically.
                dynamic ex = e.InnerException;

                if (ex == null)
                    ex = (e as RemoteException)?.SerializedRemoteException;

                // Access denied maps to E_ACCESSDENIED. RPC-server-unavailable on either the inner
                // or the outer exception maps to ERROR_NOT_FOUND. Anything else is rethrown
                // unchanged with its stack kept.
                if (e is UnauthorizedAccessException || ex?.HResult == (int)ErrorCode.E_ACCESSDENIED)
                    throw new HResultException("Access denied. Please verify credentials and try again", ErrorCode.E_ACCESSDENIED);
                else if (ex?.HResult == (int)ErrorCode.CO_E_RPC_SERVER_UNAVAILABLE ||
                    ex?.HResult == (int)ErrorCode.RPC_S_SERVER_UNAVAILABLE ||
                    e.HResult == (int)ErrorCode.RPC_S_SERVER_UNAVAILABLE)
                    throw new HResultException("Specified server is not available. Please verify server name and try again", ErrorCode.ERROR_NOT_FOUND);
                throw;
            }
        }
        
        /// <summary>
        /// Returns null when no entity manager has been created yet or no entity matches the server
        /// address. Example: a VM with no entry of its own and no empty-key entry, but with a
        /// CylenoMonTechRoot entry, gets the root credentials.
        /// </summary>
        private NetworkCredential connHolderCredProvider(string i_Server)
        {
            var entity = m_EntityManager?.FindEntityByNetAddress(i_Server);

            if (entity == null) 
                return null;
            
            m_Credentials.TryGetValue(entity, out var retCreds);

            // Only virtual machines fall back to shared keys: first the entry with empty Type and
            // Value, then the CylenoMonTechRoot entry. Other entity kinds get only their own
            // entry or null.
            if (retCreds == null && entity is HvVirtualMachine)
            {
                // CylenoMonCreds changed tu CylenoMonTech - maintaining backward compatibility
                var key = new MoRef { Type = string.Empty, Value = string.Empty };
                m_Credentials.TryGetValue(key, out retCreds);

                if (retCreds == null)
                {
                    // The same key object is reused for the second lookup because TryGetValue does
                    // not keep the key.
                    key.Type = "CylenoMonTechRoot";
                    key.Value = "CylenoMonTechRoot";
                    m_Credentials.TryGetValue(key, out retCreds);
                }
            }

            return retCreds;
        }

        /// <summary>
        /// A later call for an entity the comparer treats as equal overwrites the earlier
        /// credentials.
        /// </summary>
        void ISetCredentials.Set(IMoRef i_Entity, string i_Username, string i_Password)
        {
            if (i_Entity == null)
                throw new ArgumentNullException();

            m_Credentials[i_Entity] = new NetworkCredential(i_Username, i_Password);
        }
        
        /// <summary>
        /// Only the connections and the SCVMM session are released; the entity manager and the perf
        /// and event managers stay in place.
        /// </summary>
        public void Logout()
        {
            Log.Instance.Info("Logging out from '" + m_About.FullName + "'");

            if (Connections != null)
                Connections.ClearAll();

            SCVMMServer?.Dispose();
        }

        /// <summary>
        /// Only SCVMM targets are rechecked. Returns true when the session was rebuilt and false
        /// otherwise. The out value is always its default.
        /// </summary>
        public bool RestoreConnectionIfNecessary(out UnavailableData o_UnavailableData)
        {
            o_UnavailableData = default;

            if (m_About.HostType == HostTypes.HyperV_SCVMM && 
                !SCVMMServer.CheckConnection())
            {
                createScVmmConnection();
                return true;
            }

            return false;
        }
        
        public IAboutInfo About
        {
            get { return m_About; }
        }

        public HostTypes HostType
        {
            // The setter is public and the getter internal, so outside callers can set the target
            // kind but not read it through this property.
            internal get { return m_About.HostType; }
            set { m_About.HostType = value; }
        }

        public IEntityManager EntityManager
        {
            // Creates the entity manager on first access.
            get { return GetEntityManager(); }
        }

        public IPerfManager PerfManager
        {
            get { return m_PerfManager; }
        }

        public IEventManager EventManager
        {
            get { return m_EventManager; }
        }

        public ITaskLauncher TaskLauncher
        {
            get { throw new NotSupportedException(); }
        }

        public string LoadCloneTicket()
        {
            throw new NotSupportedException();
        }

        #endregion 

        /// <summary>
        /// Example: host at 12:00:30 and local clock at 12:00:00 give 30. With AllowedTimeDiffInSec
        /// = 20 that throws, while with 0 it passes. If the host time cannot be read,
        /// getHostTimeUtc returns the local time and the difference is about 0.
        /// </summary>
        private void checkTargetHostTimeDiff()
        {
            var hostTime = getHostTimeUtc();
            // The cast to int drops fractional seconds before the absolute value is taken.
            m_TargetHostTimeDiffInSec = Math.Abs((int)(hostTime - DateTime.UtcNow).TotalSeconds);

            if (AllowedTimeDiffInSec > 0 && m_TargetHostTimeDiffInSec > AllowedTimeDiffInSec)
                throw new HResultException("Time difference between Cyleno Monitor Server and monitored host falls out of allowed range", ErrorCode.SEC_E_TIME_SKEW);
        }

        private void checkConnection()
        {
            switch (m_About.HostType)
            {
                case HostTypes.HyperV_Host:
                    checkHvHost();
                    break;
                case HostTypes.HyperV_Cluster:
                    checkHvCluster();
                    break;
                case HostTypes.HyperV_SCVMM:
                    break;
                default:
                    throw new HResultException("Invalid host type", ErrorCode.E_INVALIDARG);
            }
        }

        /// <summary>
        /// Accepts the target only if it exposes the MSCluster namespace, returns cluster nodes, is
        /// not itself one of those nodes, and runs Windows Server 2016 or newer.
        /// </summary>
        private void checkHvCluster()
        {
            if (!IsNamespaceExist(WmiNamespace.MsCluster))
                throw new HResultException("Specified server is not a Failover Cluster.", ErrorCode.ERROR_INVALID_OPERATION);

            WMIInvoker hvClusterInvoker;
            bool isOnceHostFound = false;

            try
            {
                // This CIMV2 invoker is kept for the OS version check after the try block.
                hvClusterInvoker = Connections.GetInvoker(m_About.FullName, WmiNamespace.CIMV2, null);

                var clusterNodes = InventoryHelper.TryGetClusterNodes(Connections.GetInvoker(m_About.FullName, WmiNamespace.MsCluster, null));
                if(clusterNodes == null) //if that WMI class not exists this host is not Hyper-V Failover Cluster
                    throw new HResultException("Specified server is not a Failover Cluster.", ErrorCode.ERROR_INVALID_OPERATION);

                // If any node name occurs in the target name, the target is a node rather than the
                // cluster name. Example: target "node1.corp" with node "node1" is rejected.
                foreach (var item in clusterNodes)
                {
                    if (m_About.FullName.Contains((string)item["Name"], StringComparison.InvariantCultureIgnoreCase))
                        isOnceHostFound = true;
                }
            }
            catch
            {
                // Any exception inside the try block, including the not-a-cluster one above, is
                // rethrown as this OS-version error.
                throw new HResultException("Cyleno ONE could not obtain OS version of " + m_About.FullName + ". Please verify accessibility of the host and try again.", ErrorCode.ERROR_INVALID_OPERATION);
            }

            if (isOnceHostFound)
                throw new HResultException("Specified server is not a Failover Cluster.", ErrorCode.ERROR_INVALID_OPERATION);

            if (!hvClusterInvoker.IsWin2016OrHigher)
                throw new HResultException("Failed to check the Hyper-V cluster. The server version is not supported.", ErrorCode.ERROR_NOT_SUPPORTED);
        }

        /// <summary>
        /// Requires at least one virtualization namespace, a server (not workstation) OS of 2016 or
        /// newer, and, if configured, the Hyper-V role.
        /// </summary>
        private void checkHvHost()
        {
            if (!WmiNamespace.Virtualizations.Any(IsNamespaceExist)) //if that WMI class not exists this host is not Hyper-V host
                throw new HResultException("Specified server is not a Hyper-V host.", ErrorCode.ERROR_INVALID_OPERATION);

            WMIInvoker hvHostInvoker;

            try
            {
                hvHostInvoker = Connections.GetInvoker(m_About.FullName, WmiNamespace.CIMV2, null);
            }
            catch
            {
                throw new HResultException("Cyleno ONE could not obtain OS version of " + m_About.FullName + ". Please verify accessibility of the host and try again.", ErrorCode.ERROR_INVALID_OPERATION);
            }

            if (!hvHostInvoker.IsWin2016OrHigher)
                throw new HResultException("Failed to check the Hyper-V host. The server version is not supported.", ErrorCode.ERROR_NOT_SUPPORTED);
            else if (hvHostInvoker.IsWorkstation)
                throw new HResultException("Hyper-V infrastructure running on a Microsoft Windows client OS is not supported.", ErrorCode.ERROR_NOT_SUPPORTED);

            // A failure of the feature query is reported as the role not being enabled.
            if (MonitorServiceSettings.CheckHypervRole)
            {
                try
                {
                    Connections.GetInvoker(m_About.FullName, WmiNamespace.CIMV2, null).InvokeFirst("SELECT * FROM Win32_ServerFeature WHERE ID = 20");
                }
                catch
                {
                    throw new HResultException("Hyper-V role is not enabled on the server specified.", ErrorCode.ERROR_INVALID_OPERATION);
                }
            }
        }

        /// <summary>
        /// Builds the host UTC time from the separate win32_utctime fields, and falls back to the
        /// local UTC time if the query or parsing fails.
        /// </summary>
        private DateTime getHostTimeUtc()
        {
            DateTime hostTime = DateTime.UtcNow;
            try
            {
                var info = Connections.GetInvoker(m_About.FullName, WmiNamespace.CIMV2, null).InvokeFirst("select Year, Month, Day, Hour, Minute,Second from win32_utctime");
                hostTime = new DateTime(
                    int.Parse(info["Year"].ToString()),
                    int.Parse(info["Month"].ToString()),
                    int.Parse(info["Day"].ToString()),
                    int.Parse(info["Hour"].ToString()),
                    int.Parse(info["Minute"].ToString()),
                    int.Parse(info["Second"].ToString())
                    );
            } catch
            {
                Log.Instance.Info("Can't get host time info");   
            }

            return hostTime;
        }

        public bool IsNamespaceExist(string name)
        {
            // Everything up to the first backslash is removed. Example: "root\virtualization\v2"
            // becomes "virtualization\v2". Without a backslash IndexOf gives -1, so the name is
            // kept whole.
            var niceName = name.Substring(name.IndexOf('\\') + 1);
            return WMIInvoker.IsNamespaceExist(Log.Instance, m_About.FullName, Creds, niceName);
        }

        // Each time SCVMM service is restarted by Cyleno Monitor Service, the instance provider invokes Login function.
        // The DataProvider creates new connections and old ones are not used anymore.
        // Old connections must be disposed.
        private void createScVmmConnection()
        {
            SCVMMServer?.Dispose();

            // Uses the host name and credentials from the latest Login.
            SCVMMServer = PSVmmHelper.CreateVmmHelper(Host, Creds);
        }

        /// <summary>
        /// The host type is fixed into the entity manager on first creation; changing HostType
        /// later does not rebuild it.
        /// </summary>
        internal EntityManager GetEntityManager()
        {
            if (m_EntityManager == null)
                m_EntityManager = new EntityManager(this, m_About.HostType);
            return m_EntityManager;
        }

        /// <summary>
        /// Mutable holder behind About, Host and HostType; Login writes FullName into it.
        /// </summary>
        private class AboutInfo : IAboutInfo
        {
            public HostTypes HostType { get; set; }
            public string FullName { get; set; }
        }
    }
}
