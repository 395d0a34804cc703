/*
 * Opens and owns the SOAP connections to one server and builds the managers and monitors that the
 * data provider runs on them. The constructor works in a fixed order: it splits host and port,
 * connects, reads the about data and SSO domain, measures the server clock offset and rejects a
 * large skew, creates managers on the general, performance or event connection, and finally finds
 * the no-access role. The server-to-local time span is state shared by all time conversions and
 * can be measured again later. Nested classes hold the about data and a lock-guarded list of local
 * users, each with its own session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Threading;
using Evteto.Calderex.Vim;
using MelneRio.DataProvider.caldeRex.Soap;
using MelneRio.DataProvider.Api;
using IPermission = MelneRio.DataProvider.Api.IPermission;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.caldeRex.TaskLauncher;
using MelneRio.Enums;
using MelneRio.Net;
using SelvoVio;
using MelneRio.DataLoader;
using MelneRio.NetSec;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    /// <summary>
    /// Disposable because it owns up to three connections and the monitors built on them; the
    /// finalizer runs the same cleanup if Dispose is not called.
    /// </summary>
    public class ServiceImpl : IDisposable
    {
        private readonly Connection m_Connection;
        private readonly Connection m_PerfConnection;
        private readonly Connection m_EventConnection;
        private readonly LocalUserStorage m_UserStorage;
        /// <summary>
        /// Set only by initAuth; the constructor throws if it stays null, so IsNoAccessRoleId can
        /// read Value without a check.
        /// </summary>
        private int? m_NoAccessRoleId;

        #region Connection options
        /// <summary>
        /// These option fields are stored so CreateNewConnection can open more connections with the
        /// same settings; the password is kept only in a read-only SecureString.
        /// </summary>
        public readonly string m_ConnectionOption_Host;
        private readonly int m_ConnectionOption_Port;
        private readonly string m_ConnectionOption_Username;
        private readonly SecureString m_ConnectionOption_Password;
        private readonly bool m_ConnectionOption_KeepAlive;
        private readonly CancellationToken m_ConnectionOption_Cancel;
        private readonly INetSecPolicy m_NetSecPolicy;
        #endregion

        /// <summary>
        /// Combines the server's about data with the API version given by the caller and the SSO
        /// domain found at connect time.
        /// </summary>
        internal class AboutInfo : IVwAboutInfo
        {
            #region Data members
            private readonly Evteto.Calderex.Vim.AboutInfo m_VimAbout;
            public readonly Version ApiVersion;
            #endregion

            #region Properties
            public string SsoDomainName { get; }
            public string OsType => m_VimAbout.osType;
            public int Build { get; }
            public int ApiVersionMajor => ApiVersion.Major;
            public int ApiVersionMinor => ApiVersion.Minor;
            public HostTypes HostType { get; }
            public string ProductLineId => m_VimAbout.productLineId;
            public string Version => m_VimAbout.version;
            public string FullName => m_VimAbout.fullName;
            public string InstanceId => m_VimAbout.instanceUuid;
            /// <summary>
            /// Based on the API version passed to the constructor, not on the server's version
            /// string: 6.7 gives true, 5.5 gives false.
            /// </summary>
            public bool Is60OrHigher => ApiVersionMajor >= 6;
            #endregion

            public AboutInfo(Evteto.Calderex.Vim.AboutInfo i_VimAbout, Version i_ApiVersion, string i_SsoDomainName)
            {
                m_VimAbout = i_VimAbout;
                // Any apiType other than exactly "VirtualCenter" is treated as ESX.
                HostType = m_VimAbout.apiType == "VirtualCenter" ? HostTypes.VirtualCenter : HostTypes.ESX;
                ApiVersion = i_ApiVersion;
                SsoDomainName = i_SsoDomainName;
                try
                {
                    // Convert.ToInt32 returns 0 for a null build string; a non-numeric one throws
                    // and is logged below, so Build is 0 in both cases.
                    Build = Convert.ToInt32(m_VimAbout.build);
                }
                catch (Exception ex)
                {
                    Log.Instance.Error(ex, "Failed to get build number");
                    Build = 0;
                }
            }
        }

        internal AboutInfo AboutInternal { get; }
        public IAboutInfo About => AboutInternal;

        public ConnectionHolder WmiConnections { get; }
        public DvpInfoMonitor DvpInfoMonitor { get; }
        public EntityManager EntityManager { get; }
        public PerfMonitor PerfMonitor { get; }
        public EventManager EventManager { get; }
        public AlarmManager AlarmManager { get; }
        public IVsanMonitor VsanMonitor { get; }
        public TaskManager TaskManager { get; }
        public EventWithTaskManager EventWithTaskManager { get; }
        public TaskLauncher.TaskLauncher TaskLauncher { get; }
        public bool InCloud { get; private set; }

        /// <summary>
        /// Case-insensitive suffix match on the host name after the port has been removed; the
        /// constructor stores the result in InCloud.
        /// </summary>
        private bool isCloudName(string i_Name)
        {
            return i_Name.EndsWith("vmwarevmc.com", StringComparison.OrdinalIgnoreCase) ||      // EvteTo Cloud on AWS
                   i_Name.EndsWith("vmc.evteto.com", StringComparison.OrdinalIgnoreCase) ||     // EvteTo Cloud on AWS (us-gov-west-1)
                   i_Name.EndsWith("avs.azure.com", StringComparison.OrdinalIgnoreCase)         // Azure EvteTo Solution
                   ;
        }

        #region Constructor
        /// <param name="i_Host">Host name or IP address, with optional port number separated by colon</param>
        public ServiceImpl(string i_Host, string i_UserName, string i_Password, int i_AllowedTimeDiffInSec, Version i_ApiVersion, bool i_KeepAlive, CancellationToken i_Cancel, bool i_SeparateConnections, INetSecPolicy i_NetSecPolicy)
        {
            // A colon after the first character splits off the port: "srv:8443" gives host "srv"
            // and port 8443. With no colon the port stays 0, and a non-numeric port makes
            // int.Parse throw before any connection is opened.
            int port = 0;       // Connection option class will use default port
            int portSeparatorIndex = i_Host.LastIndexOf(':');
            if (portSeparatorIndex > 0)
            {
                port = int.Parse(i_Host.Substring(portSeparatorIndex + 1));
                i_Host = i_Host.Substring(0, portSeparatorIndex);
            }
            
            m_Connection = new Connection(i_Host, port, true, i_UserName, i_Password, i_KeepAlive, i_Cancel, i_NetSecPolicy);

            // With separate connections, performance and event traffic get their own sessions;
            // otherwise all three fields point at the one general connection, which disposeImpl
            // checks by reference so it is disposed only once.
            if (i_SeparateConnections)
            {
                m_PerfConnection = new Connection(i_Host, port, true, i_UserName, i_Password, i_KeepAlive, i_Cancel, i_NetSecPolicy);
                m_EventConnection = new Connection(i_Host, port, true, i_UserName, i_Password, i_KeepAlive, i_Cancel, i_NetSecPolicy);
            }
            else
            {
                m_PerfConnection = m_Connection;
                m_EventConnection = m_Connection;
            }

            string ssoDomain = string.Empty;
            // The SSO domain is looked up only for VirtualCenter servers; a failure is logged and
            // leaves the domain empty, so construction goes on.
            if (m_Connection.VimSic.about.apiType == "VirtualCenter")
            {
                try 
                { 
                    ssoDomain = loadSsoDomainName(m_Connection.SoapService);                    
                }
                catch (Exception ex)
                {
                    Log.Instance.Error(ex, "Unable to get SSO domain name");
                }
            }
            AboutInternal = new AboutInfo(m_Connection.VimSic.about, i_ApiVersion, ssoDomain);

            InCloud = isCloudName(i_Host);

            m_ConnectionOption_Host = i_Host;
            m_ConnectionOption_Port = port;
            m_ConnectionOption_Username = i_UserName;
            // The password is copied character by character into a SecureString, which is then
            // made read-only; a null password leaves it empty.
            m_ConnectionOption_Password = new SecureString();
            if (i_Password != null)
            {
                Array.ForEach(i_Password.ToCharArray(), m_ConnectionOption_Password.AppendChar);
            }
            m_ConnectionOption_Password.MakeReadOnly();
            m_ConnectionOption_KeepAlive = i_KeepAlive;
            m_ConnectionOption_Cancel = i_Cancel;
            m_NetSecPolicy = i_NetSecPolicy;

            WmiConnections = new ConnectionHolder(
                new NetworkCredential(i_UserName, i_Password),
                null,
                Log.Instance, 
                true,
                10);

            // The offset must be measured before the skew check and before any manager is created.
            // Example: with a limit of 30 and the server 45 s behind, the span is +45 s and the
            // constructor throws; a limit of 0 or less skips the check.
            initServerTimeSpans();
            if (i_AllowedTimeDiffInSec > 0)
            {
                if (Math.Abs(m_ServerToLocalSpan.Value.TotalSeconds) > i_AllowedTimeDiffInSec)
                {
                    throw new HResultException("Time difference between Cyleno Monitor server and ESX host is too large. Make sure that NTP is enabled on ESX host and try again.", ErrorCode.ClockSkewTooGreat);
                }
            }

            // EntityManager, AlarmManager and TaskLauncher share m_Connection, PerfMonitor uses
            // the performance connection, and the event, task and event-with-task managers use the
            // event connection; each also receives this service.
            this.EntityManager = new EntityManager(this, m_Connection);
            this.AlarmManager = new AlarmManager(this, m_Connection);
            this.TaskLauncher = new MelneRio.DataProvider.caldeRex.TaskLauncher.TaskLauncher(this, m_Connection);
            
            this.PerfMonitor = new PerfMonitor(this, m_PerfConnection);
            this.EventManager = new EventManager(this, m_EventConnection);

            this.TaskManager = new TaskManager(this, m_EventConnection);
            this.EventWithTaskManager = new EventWithTaskManager(this, m_EventConnection);

            // Created after the managers, but it needs m_Connection, whose property collector it
            // keeps for permission checks.
            m_UserStorage = new LocalUserStorage(this);

            // VsanMonitor stays null when disabled by settings, and disposeImpl allows for that
            // with a null-conditional call; otherwise VsanLowLevelApi chooses between the two
            // implementations.
            if (!MonitorServiceSettings.VwVsanPerfDisable)
            {
                this.VsanMonitor = (MonitorServiceSettings.VsanLowLevelApi) ? new VsanMonitor(this, m_Connection) : (IVsanMonitor)new VsanMonitor2(this, m_Connection);
            }

            this.DvpInfoMonitor = new DvpInfoMonitor(this, m_Connection);

            // Runs last and throws if no role without privileges is found, so a fully constructed
            // instance has m_NoAccessRoleId set.
            initAuth();
        }
        #endregion

        /// <summary>
        /// Reads one option from the VpxSettings option manager; the only caller, the constructor,
        /// catches any exception from here and falls back to an empty domain.
        /// </summary>
        private string loadSsoDomainName(Vim25Client i_SoapService)
        {
            var moref = new ManagedObjectReference
            {
                type = "OptionManager",
                Value = "VpxSettings"
            };
            // The last path segment of the SSO admin URI is taken as the domain name. For example,
            // ".../sso-adminserver/sdk/calderex.local" yields "calderex.local". Anything other than
            // exactly one option, a null value, or no text after the final slash throws.
            OptionValue[] options = i_SoapService.QueryOptions(moref, @"config.vpxd.sso.admin.uri");
            if(options.Length != 1)
            {
                throw new Exception(@"Invalid options returned while getting ""config.vpxd.sso.admin.uri""");
            }
            if (options[0].value == null)
            {
                throw new Exception(@"""config.vpxd.sso.admin.uri"" is unset");
            }
            string value = options[0].value.ToString();
            int slashIndex = value.LastIndexOf('/');
            if(slashIndex < 0 || (slashIndex + 1) >= value.Length)
            {
                throw new Exception(@"Unexpected config.vpxd.sso.admin.uri: " + value);
            }
            return value.Substring(slashIndex + 1);
        }

        /// <summary>
        /// Opens a fresh connection with the stored host, port, user and options, turning the
        /// SecureString back into a plain string through NetworkCredential only for this call. The
        /// returned connection is not tracked or disposed by this class.
        /// </summary>
        internal Connection CreateNewConnection()
        {
            return new Connection(
                m_ConnectionOption_Host,
                m_ConnectionOption_Port,
                true,
                m_ConnectionOption_Username,
                new NetworkCredential(string.Empty, m_ConnectionOption_Password).Password,
                m_ConnectionOption_KeepAlive,
                m_ConnectionOption_Cancel,
                m_NetSecPolicy
                );
        }

        #region Local users (security)
        /// <summary>
        /// Delegates to LocalUserStorage, which returns the stored holder instead of a new one if a
        /// user with the same name already exists.
        /// </summary>
        internal ILocalUser AddLocalUser(Vim25Client i_Connection, ManagedObjectReference i_SessionManager, string i_Domain, string i_User, string i_Password, string i_Local)
        {
            return m_UserStorage.AddUser(i_Connection, i_SessionManager, i_Domain, i_User, i_Password, i_Local);
        }
        internal void AddLocalPermissions(ObjectWithContent i_Entity, List<IPermission> o_Perms)
        {
            m_UserStorage.AddLocalPermissions(i_Entity, o_Perms);
        }
        internal void MarkLocalUserCollected()
        {
            m_UserStorage.MarkAsCollected();
        }
        #endregion

        #region init auth
        /// <summary>
        /// Reads roleList from the authorization manager through the property collector and takes
        /// the first role without privileges as the no-access role.
        /// </summary>
        private void initAuth()
        {
            var lPropertyFilter = new PropertyFilterSpec
            {
                objectSet = new[] { new ObjectSpec { obj = m_Connection.VimSic.authorizationManager } },
                propSet = new[] { new PropertySpec { all = true, type = m_Connection.VimSic.authorizationManager.type, pathSet = new[] { "roleList" } } }
            };

            ObjectContent[] lRetrievedContent = m_Connection.SoapService.RetrieveProperties(
                m_Connection.VimSic.propertyCollector, new[] { lPropertyFilter });

            if (lRetrievedContent != null)
            {
                foreach (ObjectContent objectContent in lRetrievedContent)
                {
                    var roleList = objectContent.propSet[0].val as ICollection;
                    foreach (AuthorizationRole role in roleList)
                    {
                        // A null or empty privilege array marks the no-access role; break stops at
                        // the first such role in that content's list.
                        if (role.privilege == null || role.privilege.Length == 0)
                        {
                            m_NoAccessRoleId = role.roleId;
                            break;
                        }
                    }
                }
            }

            if (m_NoAccessRoleId == null)
                throw new Exception("ID for \"No access\" role has not been found.");
        }
        #endregion

        #region dtor(disposable)

        /// <summary>
        /// Disposes the monitors first, then the connections, skipping a performance or event
        /// connection that is the same object as m_Connection. Any exception ends the sequence
        /// without being rethrown, so neither Dispose nor the finalizer throws.
        /// </summary>
        private void disposeImpl()
        {
            try
            {
                VsanMonitor?.Dispose();
                DvpInfoMonitor?.Dispose();
                PerfMonitor?.Dispose();
                m_Connection?.Dispose();

                if (m_PerfConnection != null && m_PerfConnection != m_Connection)
                {
                    m_PerfConnection?.Dispose();
                }

                if (m_EventConnection != null && m_EventConnection != m_Connection)
                {
                    m_EventConnection?.Dispose();
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            disposeImpl();
            GC.SuppressFinalize(this);
        }

        ~ServiceImpl()
        {
            disposeImpl();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The constructor guarantees m_NoAccessRoleId is set, so Value does not throw here.
        /// </summary>
        public bool IsNoAccessRoleId(int i_RoleId)
        {
            return m_NoAccessRoleId.Value == i_RoleId;
        }

        internal Connection GetGeneralConnection()
        {
            return m_Connection;
        }

        /// <summary>
        /// When connections are not separate, this and CheckAndRestoreEventConnection both act on
        /// the shared general connection.
        /// </summary>
        public void CheckAndRestorePerfConnection()
        {
            m_PerfConnection.RestoreIfNecessary();
        }

        public void CheckAndRestoreEventConnection()
        {
            m_EventConnection.RestoreIfNecessary();
        }

        /// <summary>
        /// Any error from closing is ignored.
        /// </summary>
        public void ResetEventConnection()
        {
            try
            {
                m_EventConnection.Close();
            }
            catch { }
        }

        public void TestSecondarySslCerts()
        {
            m_Connection.TestSecondarySslCerts();
        }

        public void TestSsoLogin()
        {
            // Only VirtualCenter servers with API version 6.5 or higher are tested; an ESX host or
            // API version 6.0 returns without a call.
            if(AboutInternal.HostType == HostTypes.VirtualCenter && AboutInternal.ApiVersion >= new Version(6, 5))
                m_Connection.TestSsoLogin();
        }

        public string LoadCloneTicket()
        {
            return m_Connection.SoapService.AcquireCloneTicket(m_Connection.VimSic.sessionManager);
        }

        public DateTime LoadServerTime()
        {
            return m_Connection.SoapService.CurrentTime(m_Connection.VimServiceInstance);
        }

        /// <summary>
        /// Returns five strings at fixed positions (host, port, whether the port was specified,
        /// config file, ticket), so callers must read them by index; the port is converted to text
        /// even when it is not specified.
        /// </summary>
        public string[] AcquireTicket(string moref)
        {
            var vmRef = new ManagedObjectReference() { type = "VirtualMachine", Value = moref };

            var ticket = m_Connection.SoapService.AcquireMksTicket(vmRef);

            return new List<string>
                {
                    ticket.host,
                    ticket.port.ToString(),
                    ticket.portSpecified.ToString(),
                    ticket.cfgFile,
                    ticket.ticket
                }.ToArray();
        }

        #endregion

        #region Local/server time conversion

        /// <summary>
        /// Subtracts the server-to-local span, measured first if none is stored. Example: with the
        /// server 10 s behind (span +10 s), local 12:00:10 maps to server 12:00:00. ToUniversalTime
        /// leaves Utc-kind values as they are and converts Local or Unspecified ones as local time.
        /// </summary>
        internal DateTime ToServerTime(DateTime i_TimeLocal)
        {
            if (m_ServerToLocalSpan.HasValue == false)
                initServerTimeSpans();

            return (i_TimeLocal - m_ServerToLocalSpan.Value).ToUniversalTime();
        }

        /// <summary>
        /// Inverse of ToServerTime: it adds the span, so server 12:00:00 with a +10 s span becomes
        /// 12:00:10.
        /// </summary>
        internal DateTime ToLocalTime(DateTime i_TimeServer)
        {
            if (m_ServerToLocalSpan.HasValue == false)
                initServerTimeSpans();

            return (i_TimeServer + m_ServerToLocalSpan.Value).ToUniversalTime();
        }

        public TimeSpan ServerToLocalTimeDiff
        {
            get
            {
                if (m_ServerToLocalSpan.HasValue == false)
                    initServerTimeSpans();

                return m_ServerToLocalSpan.Value;
            }
        }

        /// <summary>
        /// Positive when the local clock is ahead of the server.
        /// </summary>
        public double TimeDifferenceInSec => ServerToLocalTimeDiff.TotalSeconds;

        /// <summary>
        /// Measures the span again with a new server round trip; later conversions use the new
        /// value.
        /// </summary>
        public void SyncTimeDifference()
        {
            initServerTimeSpans();
        }

        #region private

        /// <summary>
        /// Local UTC minus server UTC; null until first measured, and read by every time conversion
        /// in this class.
        /// </summary>
        protected TimeSpan? m_ServerToLocalSpan;

        protected void initServerTimeSpans()
        {
            // The local time is read after the server reply arrives, so the span also includes the
            // time the response took to come back.
            DateTime stime = LoadServerTime();
            DateTime ltime = DateTime.UtcNow;
            // The server time is converted to UTC before the span is taken.
            stime = stime.ToUniversalTime();
            m_ServerToLocalSpan = ltime - stime;
        }
        #endregion
        #endregion

        #region ILocalUser implementor
        /// <summary>
        /// Keeps one holder per user name in a list guarded by m_UsersGuard; holders remove
        /// themselves from the list under the same lock when they log out.
        /// </summary>
        private class LocalUserStorage
        {
            private readonly ManagedObjectReference m_PropertyCollector;
            private readonly object m_UsersGuard = new object();
            private readonly List< LocalUserHolder > m_LocalUsers = new List<LocalUserHolder>();

            internal LocalUserStorage(ServiceImpl i_Service)
            {
                m_PropertyCollector = i_Service.m_Connection.VimSic.propertyCollector;
            }

            internal ILocalUser AddUser(Vim25Client i_Connection, ManagedObjectReference i_SessionManager, string i_Domain, string i_User, string i_Password, string i_Local)
            {
                lock (m_UsersGuard)
                {
                    // User names compare case-insensitively: adding "Admin" after "admin" returns
                    // the first holder, and the new connection, password and local name passed in
                    // are not used.
                    var localUser = m_LocalUsers.Find(x => string.Compare(x.Username, i_User, true) == 0);
                    if (localUser == null)
                    {
                        localUser = new LocalUserHolder(this, i_Connection, i_SessionManager, i_Domain, i_User, i_Password, i_Local);
                        m_LocalUsers.Add(localUser);
                    }

                    return localUser;
                }
            }

            /// <summary>
            /// Adds one permission entry per stored user; each is checked through that user's own
            /// session by a server call made while the lock is held.
            /// </summary>
            internal void AddLocalPermissions(ObjectWithContent i_Entity, List<IPermission> o_Perms)
            {
                lock (m_UsersGuard)
                {
                    foreach (var user in m_LocalUsers)
                    {
                        var access = user.CheckPermission(i_Entity);
                        o_Perms.Add(new Api.Permission(user.Localname, false, access, true));
                    }
                }
            }

            /// <summary>
            /// Flags each currently stored user as collected; users added afterwards start with
            /// IsCollected false.
            /// </summary>
            internal void MarkAsCollected()
            {
                lock (m_UsersGuard)
                {
                    foreach (var user in m_LocalUsers)
                    {
                        user.IsCollected = true;
                    }
                }
            }

            #region helpers
            /// <summary>
            /// Holds one local user's own client session; Logout, Dispose or finalization ends the
            /// session and removes the holder from storage.
            /// </summary>
            private class LocalUserHolder : ILocalUser
            {
                private readonly LocalUserStorage m_UserStorage;
                private Vim25Client m_Connection;
                private readonly ManagedObjectReference m_SessionManager;

                #region ILocalUser
                public string Localname { get; }
                public string Domain { get; }
                public string Username { get; }
                public string Password { get; }
                public bool IsApplicable => true;
                public bool IsCollected { get; internal set; }

                #endregion

                internal LocalUserHolder(LocalUserStorage i_UserStorage, Vim25Client i_Connection, ManagedObjectReference i_SessionManager, string i_Domain, string i_User, string i_Password, string i_Local)
                {
                    m_Connection = i_Connection;
                    m_SessionManager = i_SessionManager;
                    m_UserStorage = i_UserStorage;
                    Domain = i_Domain;
                    Username = i_User;
                    Password = i_Password;
                    Localname = i_Local;
                }

                #region ILocalUser implementor
                /// <summary>
                /// Requests the entity's name property through this user's session; a returned
                /// object with a property set counts as access, and a holder that has logged out
                /// (null connection) yields false.
                /// </summary>
                internal bool CheckPermission(ObjectWithContent i_Entity)
                {
                    if (m_Connection == null)
                        return false;

                    var lPropFilter = new PropertyFilterSpec
                    {
                        objectSet = new[] { new ObjectSpec
                            {
                                obj = i_Entity.VimObject, selectSet = new SelectionSpec[0]
                            }
                        },
                        propSet = new[]
                        {
                            new PropertySpec { type = i_Entity.VimObject.type, all = false, allSpecified = true, pathSet = new [] { "name" }}
                        }
                    };

                    ObjectContent[] lObjConts = m_Connection.RetrieveProperties(m_UserStorage.m_PropertyCollector, new[] { lPropFilter });

                    return lObjConts != null && lObjConts.Length > 0 && lObjConts[0].propSet != null;
                }

                /// <summary>
                /// Each step is guarded on its own, so a failed server logout still disposes the
                /// client and removes the holder; once the connection is null, repeated calls
                /// return at once.
                /// </summary>
                public void Logout()
                {
                    try
                    {
                        if (m_Connection == null)
                            return;

                        //notify server that local user is not used anymore
                        try{ m_Connection.Logout(m_SessionManager); }catch{}
                        try{ m_Connection.Dispose(); }catch{}
                        m_Connection = null;

                        lock (m_UserStorage.m_UsersGuard)
                            m_UserStorage.m_LocalUsers.Remove(this);
                    }
                    catch { }
                }

                public void Dispose()
                {
                    Logout();
                    GC.SuppressFinalize(this);
                }

                ~LocalUserHolder()
                {
                    Logout();
                }

                #endregion ILocalUser implementor
            }
            #endregion
        }
        #endregion
    }
}
