/*
 * Caches remote monitoring connections per host so that repeated requests reuse one live
 * connection. It holds four kinds: WMI invokers keyed by server and namespace, event loaders and
 * RPM connections keyed by server, and WMI-over-PowerShell invokers keyed by VM name and
 * namespace, each map behind its own lock. Each getter checks its map under the lock, builds the
 * connection outside it, then re-checks and keeps whichever entry was stored first. Credentials
 * come from a callback, then a per-host map, then a default entry. Failed hosts are recorded and
 * refused until ClearUnreachableHosts, and with ForceResolveDNS names are resolved once to an IP
 * and cached.
 */
using System;
using System.Net;
using System.Collections.Generic;
using MelneRio.DataLoader.WMI;
using System.Management;
using WinEventLoader;
using RemotePerformanceMonitor;
using SelvoVio;
using MelneRio.DataProvider.Api;
using System.Net.Sockets;
using System.Collections.Concurrent;
using MelneRio.DataLoader.WMIOverPowerShell;
using Cyleno.ComHostSingleuse;

namespace MelneRio.DataLoader
{
    public class ConnectionHolder
    {
        /// <summary>
        /// Keys are lowercased host names; the empty-string key holds the default credentials
        /// passed to the constructor.
        /// </summary>
        private Dictionary<string, NetworkCredential> m_Creds;
        private object m_CredGuard;

        private object m_WMIGuard;
        private object m_EventConnGuard;
        private object m_RpmConnGuard;
        private object m_WmiOverPsConnGuard;
        /// <summary>
        /// Keys use the server string exactly as passed, so lookups are case-sensitive here, unlike
        /// the lowercased credential keys.
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, WMIInvoker> m_Invoker;
        private Dictionary<string, IEventLoader> m_EventLoaders;
        private Dictionary<string, IRpm> m_RpmLoaders;
        private Dictionary<KeyValuePair<string, string>, WmiOverPsInvoker> m_WmiOverPsConnections;

        private object m_UnreachableHostsGuard;
        /// <summary>
        /// Hosts whose connection attempt failed; every getter checks this list before connecting
        /// and throws for a listed host.
        /// </summary>
        private List<string> m_UnreachableHosts;

        private Func<string, NetworkCredential> m_GetCredFunc;
        /// <summary>
        /// Host name to first resolved IP, filled and read only while ForceResolveDNS is true.
        /// </summary>
        private ConcurrentDictionary<string, string> m_ServersIps;

        public bool ForceCredentialsValidation { get; set; }

        /// <summary>
        /// Null means the setting has not been read yet; ResetIpsMapping sets it back to null so
        /// the next read fetches it again.
        /// </summary>
        private bool? m_ForceResolveDNS = null;

        private IBaseLogger m_Log;

        private bool m_WmiRewindable;
        private int m_WmiEnumBlockSize;

        /// <summary>
        /// When false, failed hosts are not recorded, so each later call tries to connect again.
        /// </summary>
        public bool IsRememberUnreachableHosts { get; set; } = true;

        public ConnectionHolder(NetworkCredential i_Creds, Func<string, NetworkCredential> i_GetCredFunc, IBaseLogger i_Log, bool i_WmiRewindable, int i_WmiEnumBlockSize)
        {
            m_Log = i_Log;
            m_WmiRewindable = i_WmiRewindable;
            m_WmiEnumBlockSize = i_WmiEnumBlockSize;

            RpmAddSuffixToInstanceIfAvail = false;
            UseLegacyRpm = false;
            UseRpmPdh = false;

            m_Creds = new Dictionary<string, NetworkCredential>();
            m_CredGuard = new object();
            m_GetCredFunc = i_GetCredFunc;

            // The empty key is the fallback that GetCreds uses when asked for root credentials.
            m_Creds.Add(string.Empty, i_Creds);

            m_WMIGuard = new object();
            m_EventConnGuard = new object();
            m_RpmConnGuard = new object();
            m_WmiOverPsConnGuard = new object();

            m_Invoker = new Dictionary<KeyValuePair<string, string>, WMIInvoker>();
            m_EventLoaders = new Dictionary<string, IEventLoader>();
            m_RpmLoaders = new Dictionary<string, IRpm>();
            m_WmiOverPsConnections = new Dictionary<KeyValuePair<string, string>, WmiOverPsInvoker>();

            m_UnreachableHostsGuard = new object();
            m_UnreachableHosts = new List<string>();

            m_ServersIps = new ConcurrentDictionary<string, string>();
        }

        public void SetCredentials(string i_ServerName, NetworkCredential i_Creds)
        {
            lock (m_CredGuard)
            {
                string hostname = i_ServerName.ToLower();
                // The first credentials stored for a host are kept; a later call for the same host
                // is ignored rather than replacing them.
                if (!m_Creds.TryGetValue(hostname, out _))
                {
                    m_Creds.Add(hostname, i_Creds);
                }
            }
        }

        /// <summary>
        /// Lookup order: a non-null result from the callback wins, then the lowercased per-host
        /// entry, then the default entry if i_UseRootCredIfNotFound. For example, with no callback
        /// result and no "srv1" entry, passing true returns the constructor's credentials, while
        /// passing false throws. The callback runs while the credential lock is held.
        /// </summary>
        public NetworkCredential GetCreds(string i_ServerName, bool i_UseRootCredIfNotFound)
        {
            NetworkCredential res;
            lock (m_CredGuard)
            {
                if (m_GetCredFunc != null)
                {
                    res = m_GetCredFunc.Invoke(i_ServerName);

                    if (res != null)
                        return res;
                }

                if (m_Creds.TryGetValue(i_ServerName.ToLower(), out res))
                {
                    return res;
                }
                else if (i_UseRootCredIfNotFound)
                {
                    m_Creds.TryGetValue(String.Empty, out res);
                }
            }

            if (res == null)
                throw new Exception("Credentials for " + i_ServerName + " were not found");
            return res;
        }

        public bool IsNamespaceExist(IBaseLogger i_Log, string i_Server, string i_Namespace)
        {
            // Drops everything up to and including the first backslash, so
            // "root\virtualization\v2" becomes "virtualization\v2"; with no backslash IndexOf
            // gives -1, and the whole string is kept.
            string wmiPart = i_Namespace.Substring(i_Namespace.IndexOf('\\') + 1);

            string serverAddress = GetServerAddress(i_Server);

            return WMIInvoker.IsNamespaceExist(i_Log, serverAddress, GetCreds(i_Server, true), wmiPart);
        }

        public WMIInvoker GetVirtualizationInvoker(string server)
        {
            // Opens or reuses the CIMV2 invoker only to read the OS version, which selects the v2
            // virtualization namespace on 2012 R2 or later.
            bool win8OrHigher = GetInvoker(server, WmiNamespace.CIMV2).IsWin2012R2OrHigher;
            return this.GetInvoker(server, win8OrHigher ? "root\\virtualization\\v2" : "root\\virtualization");
        }

        public IWmiDataProvider GetWmiDataProvider(string i_ServerAddress, NetworkCredential i_ServerCreds, string i_VmDnsName, string i_VmId, NetworkCredential i_VmCreds, string i_Namespace, bool i_TryDirect)
        {
            // Explicit credentials win; the server falls back to the default credentials, but the
            // VM does not, so a VM with no credentials makes GetCreds throw.
            var serverCredentials = i_ServerCreds ?? GetCreds(i_ServerAddress, true);
            var vmCredentials = i_VmCreds ?? GetCreds(i_VmDnsName, false);

            // Without the direct flag, a plain WMI invoker to the VM is returned and no PowerShell
            // path is tried.
            if (!i_TryDirect)
            {
                return GetInvoker(i_VmDnsName, i_Namespace, vmCredentials);
            }

            // Both the host and the VM must be unmarked; either one listed throws before any
            // connection work.
            checkHostAvailability(i_ServerAddress);
            checkHostAvailability(i_VmDnsName);

            string vmAddress = GetServerAddress(i_VmDnsName);
            WmiOverPsInvoker invoker = null;
            WMIInvoker wmiInvoker = null;
            var kvPair = new KeyValuePair<string, string>(i_VmDnsName, i_Namespace);
            // Order under this lock: reuse a stored PowerShell invoker, else return an existing
            // WMI invoker for the same key, else try a new PowerShell invoker and fall back to a
            // WMI invoker if that throws.
            lock (m_WmiOverPsConnGuard)
            {
                m_WmiOverPsConnections.TryGetValue(kvPair, out invoker);
                if (invoker == null)
                {
                    lock (m_WMIGuard)
                    {
                        if (m_Invoker.TryGetValue(kvPair, out wmiInvoker))
                        {
                            m_Log.Info($"WMI VM connection  ({i_VmDnsName} on {i_ServerAddress})");
                            return wmiInvoker;
                        }
                    }

                    try
                    {
                        invoker = new WmiOverPsInvoker(this, m_Log, i_ServerAddress, serverCredentials, i_VmDnsName, i_VmId, vmCredentials, i_Namespace);

                        m_Log.Info($"WMI over PS connection created ({i_VmDnsName} on {i_ServerAddress})");

                        // This thread already holds the lock, and C# monitors are re-entrant, so
                        // this nested lock does not block.
                        lock (m_WmiOverPsConnGuard)
                        {
                            m_WmiOverPsConnections[kvPair] = invoker;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_Log.Error(ex, $"Failed to create PSDirect connection ({i_VmDnsName} on {i_ServerAddress})");
                        // The fallback goes through GetInvoker, so if it also fails the VM is
                        // marked unreachable and the exception propagates.
                        wmiInvoker = GetInvoker(i_VmDnsName, i_Namespace, vmCredentials);
                        m_Log.Info($"WMI connection created ({i_VmDnsName} on {i_ServerAddress})");
                    }
                }
                else
                {
                    m_Log.Info($"PSDirect VM connection  ({i_VmDnsName} on {i_ServerAddress})");
                }
            }

            // Exactly one of the two is non-null here: the cached or new PowerShell invoker, or
            // the fallback WMI invoker.
            return (IWmiDataProvider)invoker ?? wmiInvoker;
        }

        public WMIInvoker GetInvoker(string i_Server, string i_Namespace, NetworkCredential i_Credentials = null)
        {
            string serverAddress = this.GetServerAddress(i_Server);

            checkHostAvailability(i_Server);

            WMIInvoker invoker;
            var kvPair = new KeyValuePair<string, string>(i_Server, i_Namespace);
            lock (m_WMIGuard)
            {
                if (m_Invoker.TryGetValue(kvPair, out invoker))
                {
                    return invoker;
                }
            }

            // The invoker is built outside the lock, so a slow connection does not hold up lookups
            // for other servers.
            try
            {
                NetworkCredential credentials = i_Credentials ?? this.GetCreds(i_Server, true);
                invoker = new WMIInvoker(m_Log, serverAddress, i_Namespace, credentials.UserName, credentials.Password, m_WmiRewindable, m_WmiEnumBlockSize, ForceCredentialsValidation);
            }
            catch (ManagementException ex)
            {
                // An access-denied WMI error marks the host; other ManagementExceptions are
                // rethrown without marking it. Any other exception marks it, including a
                // missing-credentials exception from GetCreds.
                if (ex.ErrorCode == ManagementStatus.AccessDenied)
                    this.addUnreachableHost(i_Server);
                throw;
            }
            catch (Exception)
            {
                this.addUnreachableHost(i_Server);
                throw;
            }

            lock (m_WMIGuard)
            {
                WMIInvoker tmp = null;
                // If another thread stored an invoker for this key first, that one is returned and
                // the one built here is dropped.
                if (!m_Invoker.TryGetValue(kvPair, out tmp)) //multiinstance simultaneous creation 
                {
                    m_Invoker.Add(kvPair, invoker);
                    return invoker;
                }

                return tmp;
            }
        }

        public bool ForceResolveDNS
        {
            get
            {
                // The setting is read once from the service settings and then cached.
                if (!m_ForceResolveDNS.HasValue)
                {
                    m_ForceResolveDNS = SelvoVio.MonitorServiceSettings.ForceResolveDNS;
                }
                return m_ForceResolveDNS.Value;
            }
        }

        public string GetServerAddress(string i_Server)
        {
            if (ForceResolveDNS)
            {
                string resolvedIp;
                // A cache hit returns the stored IP. IP literals are returned unchanged and not
                // cached. Host names are resolved through DNS, and the first AddressList entry is
                // cached.
                if (!m_ServersIps.TryGetValue(i_Server, out resolvedIp))
                {
                    IPAddress addr;
                    if (!IPAddress.TryParse(i_Server, out addr))
                    {
                        var hostEntry = Dns.GetHostEntry(i_Server);
                        if (hostEntry.AddressList.Length == 0)
                        {
                            // A name that resolves to no addresses fails here, not later in the
                            // connection code.
                            throw new ArgumentException("Cannot resolve host domain name");
                        }
                        resolvedIp = hostEntry.AddressList[0].ToString();
                        m_ServersIps.TryAdd(i_Server, resolvedIp);
                    }
                    else
                    {
                        resolvedIp = i_Server;
                    }
                }

                return resolvedIp;
            }
            else
            {
                return i_Server;
            }
        }

        public void ClearUnreachableHosts()
        {
            lock (m_UnreachableHostsGuard)
                m_UnreachableHosts.Clear();
        }

        /// <summary>
        /// Throws a plain Exception so that callers fail fast for a host that has already failed.
        /// </summary>
        private void checkHostAvailability(string i_HostName)
        {
            lock (m_UnreachableHostsGuard)
                if (m_UnreachableHosts.Contains(i_HostName))
                    throw new Exception("Host '" + i_HostName + "' was marked as unreachable. Connection attempt has been canceled.");
        }

        private void addUnreachableHost(string i_HostName)
        {
            lock (m_UnreachableHostsGuard)
                if (IsRememberUnreachableHosts && !m_UnreachableHosts.Contains(i_HostName))
                    m_UnreachableHosts.Add(i_HostName);
        }

        public IEventLoader GetEventConnection(string i_Server)
        {
            checkHostAvailability(i_Server);

            IEventLoader res;
            lock (m_EventConnGuard)
            {
                if (m_EventLoaders.TryGetValue(i_Server, out res))
                {
                    return res;
                }
            }

            // Created and connected outside the lock; if another thread stored a loader first, the
            // stored one is returned.
            res = new EventLoaderClass();
            NetworkCredential creds = GetCreds(i_Server, true);
            string serverAddress = GetServerAddress(i_Server);
            res.Connect(serverAddress, creds.UserName, creds.Password);
            lock (m_EventConnGuard)
            {
                IEventLoader tmp;
                if (!m_EventLoaders.TryGetValue(i_Server, out tmp))
                {
                    m_EventLoaders.Add(i_Server, res);
                    return res;
                }
                else
                {
                    return tmp;
                }
            }
        }

        public IRpm GetRpmConnection(string i_Server)
        {
            checkHostAvailability(i_Server);

            IRpm res;
            lock (m_RpmConnGuard)
            {
                if (m_RpmLoaders.TryGetValue(i_Server, out res))
                {
                    return res;
                }
            }

            // UseLegacyRpm takes precedence over UseRpmPdh; with neither set, RpmOuterClass is
            // used.
            if (UseLegacyRpm)
            {
                res = new RpmClass();
            }
            else if (UseRpmPdh)
            {
                res = new RpmPdhClass();
            }
            else
            {
                res = (IRpm)(object)new RpmOuterClass();
            }
            res.AddAdminConnection = true;
            res.AddSuffixToInstanceIfAvail = RpmAddSuffixToInstanceIfAvail;
            res.SkipTotalInstances = false;
            NetworkCredential creds = GetCreds(i_Server, true);
            string serverAddress = GetServerAddress(i_Server);
            // The address is given a leading double backslash, UNC style.
            res.Connect(@"\\" + serverAddress, 0, creds.UserName, creds.Password, null, null);
            lock (m_RpmConnGuard)
            {
                IRpm tmp;
                if (!m_RpmLoaders.TryGetValue(i_Server, out tmp))
                {
                    m_RpmLoaders.Add(i_Server, res);
                    return res;
                }
                else
                {
                    // When another thread won the race, the connection made here is disconnected
                    // before the stored one is returned.
                    res.Disconnect();
                    return tmp;
                }
            }
        }

        public void RemoveEventConnection(string i_Server)
        {
            lock (m_EventConnGuard)
            {
                IEventLoader el;
                // An unknown server is a no-op; a found loader is disposed before its entry is
                // removed.
                if (m_EventLoaders.TryGetValue(i_Server, out el) && el != null)
                    el.Dispose();

                m_EventLoaders.Remove(i_Server);
            }
        }

        public void RemoveRpmConnection(string i_Server)
        {
            lock (m_RpmConnGuard)
            {
                // Disconnect errors are swallowed, including the KeyNotFoundException for an
                // unknown server, so the Remove below still runs.
                try
                {
                    m_RpmLoaders[i_Server].Disconnect();
                }
                catch
                {
                }
                m_RpmLoaders.Remove(i_Server);
            }
        }

        /// <summary>
        /// Drops the pair from both the WMI and the PowerShell maps; the invokers are only removed
        /// here, not disposed.
        /// </summary>
        public void RemoveInvoker(string i_Server, string i_Namespace)
        {
            lock (m_WMIGuard)
            {
                m_Invoker.Remove(new KeyValuePair<string, string>(i_Server, i_Namespace));
            }
            lock (m_WmiOverPsConnGuard)
            {
                m_WmiOverPsConnections.Remove(new KeyValuePair<string, string>(i_Server, i_Namespace));
            }
        }

        /// <summary>
        /// Removes the server's WMI invokers for every namespace; keys are collected first because
        /// a Dictionary cannot be changed while it is being enumerated.
        /// </summary>
        public void RemoveInvoker(string i_Server)
        {
            lock (m_WMIGuard)
            {
                List<KeyValuePair<string, string>> toDel = new List<KeyValuePair<string, string>>();
                foreach (var item in m_Invoker)
                {
                    if (item.Key.Key == i_Server)
                        toDel.Add(item.Key);
                }
                toDel.ForEach(i_Conn => m_Invoker.Remove(i_Conn));
            }
        }

        /// <summary>
        /// WMI invokers are only dropped, event loaders are disposed, and RPM connections are
        /// disconnected. The PowerShell map, the credentials and the unreachable list are left as
        /// they are.
        /// </summary>
        public void ClearAll()
        {
            lock (m_WMIGuard)
            {
                m_Invoker.Clear();
            }
            lock (m_EventConnGuard)
            {
                foreach (var item in m_EventLoaders)
                    item.Value.Dispose();
                m_EventLoaders.Clear();
            }
            lock (m_RpmConnGuard)
            {
                foreach (var item in m_RpmLoaders)
                    item.Value.Disconnect();
                m_RpmLoaders.Clear();
            }
            this.ResetIpsMapping();
        }

        /// <summary>
        /// After this, the next GetServerAddress reads the setting again and resolves names anew.
        /// </summary>
        public void ResetIpsMapping()
        {
            m_ServersIps.Clear();
            m_ForceResolveDNS = null;
        }

        public bool RpmAddSuffixToInstanceIfAvail { get; set; }
        public bool UseLegacyRpm { get; set; }
        public bool UseRpmPdh { get; set; }
        public bool WmiRewindable { get { return m_WmiRewindable; } }
        public int WmiEnumBlockSize { get { return m_WmiEnumBlockSize; } }

    }
}
