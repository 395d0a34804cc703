/*
 * Gives out one WMIInvoker per server and namespace pair and reuses it on later calls. It also
 * holds the credentials and the WmiCache that its callers share. GetInvoker first rejects hosts
 * already recorded as unreachable, then creates and stores an invoker. A failed connection is
 * logged, may add the host to the unreachable list, and is rethrown. Static helpers decide whether
 * a host is the local machine and which ManagementExceptions are critical enough to stop work
 * instead of being logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net;

using Utilities;

namespace Cyleno.Retriever.WMI
{
    public class WMIHelper
    {
        /// <summary>
        /// Keyed by (lower-cased server, namespace); the namespace part is compared
        /// case-sensitively.
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, WMIInvoker> m_Invoker = new Dictionary<KeyValuePair<string, string>, WMIInvoker>();
        private Credentials _credentials;
        private WmiCache _cache = new WmiCache();

        #region Fields: Host availability

        // Indicate whether inaccessible host should be remembered
        // Should be set only one time, right after the class instance is constructed
        private bool m_RememberUnreachableHosts = true;
        // List of hosts that are already been tried to connect, but unsuccessfully
        // WMI calls for such hosts will not be performed
        private object m_UnreachableHostsGuard = new object();
        private List<string> m_UnreachableHosts = new List<string>();

        #endregion

        private bool _isReporterFreeMode;
        public bool IsReporterFreeMode
        {
            get { return _isReporterFreeMode; }
            set { _isReporterFreeMode = value; }
        }

        public string ScvmmServerName
        {
            get;
            set;
        }

        public bool IsNamespaceExist(string serverName, string nameSpaceName) 
        {
            return WMIInvoker.IsNamespaceExist(serverName, _credentials, nameSpaceName);
        }

        public Credentials Creds { get { return _credentials; } }

        public WmiCache Cache { get { return _cache; } }

        public WMIHelper(Credentials credentials)
        {
            _credentials = credentials;
            // Registry settings pick the cache mode: when the WMI cache setting is off, the cache
            // only passes calls through to live queries.
            _cache.PassThrough = !ReporterRegistrySettings.WmiCache;
            _cache.VerifyCache = ReporterRegistrySettings.WmiCacheVerify;
        }

        #region Host availability

        private void checkHostAvailability(string i_HostName)
        {
            lock (m_UnreachableHostsGuard)
            {
                // Throwing here stops GetInvoker before any connection attempt, so a host recorded
                // once fails fast for the life of this helper.
                if (m_UnreachableHosts.Contains(i_HostName))
                    throw new Exception(string.Format("Host '{0}' was marked as unreachable. Connection attempt has been canceled.", i_HostName));
            }
        }

        private void addUnreachableHost(string i_HostName)
        {
            lock (m_UnreachableHostsGuard)
            {
                // With remembering turned off, GetInvoker still throws on failure but nothing is
                // recorded.
                if (m_RememberUnreachableHosts)
                    if (!m_UnreachableHosts.Contains(i_HostName))
                        m_UnreachableHosts.Add(i_HostName);
            }
        }

        #endregion

        public WMIInvoker GetInvoker(string server, string nameSpace)
        {
            // We need to convert the server name to lower case since m_Invoker is Dictionary<KeyValuePair<string, string>> not ignore case
            // This code is possibly redundant in case all upper layers abide to have all the names in lower case, it shouldn't lead to an error anyway
            server = server.ToLower();

            // Checks the lower-cased name, which is the same form addUnreachableHost stores.
            checkHostAvailability(server);

            WMIInvoker l_Invoker;
            KeyValuePair<string, string> key = new KeyValuePair<string, string>(server, nameSpace);
            if (!m_Invoker.TryGetValue(key, out l_Invoker))
            {
                try
                {
                    BaseLog.WriteInfo("Trying to connect to namespace {0} on server {1}", nameSpace, server);
                    // Connects with packet-privacy (encrypted) authentication and the helper's
                    // user and password; the invoker is stored only if construction succeeds.
                    l_Invoker = new WMIInvoker(server, nameSpace, AuthenticationLevel.PacketPrivacy, _credentials.User, _credentials.Password);
                    m_Invoker.Add(key, l_Invoker);
                }
                catch (ManagementException e)
                {
                    // For a ManagementException, other WMI errors, such as an invalid namespace,
                    // leave the host reachable, so a different namespace can still be tried on it.
                    BaseLog.WriteError(string.Format("Failed to connect to server {0}", server), e);

                    if (e.ErrorCode == ManagementStatus.AccessDenied)   // Handling of only the 'Access denied' error
                        addUnreachableHost(server);

                    throw;
                }
                catch (Exception e)
                {
                    // Any non-WMI failure, such as an RPC or COM error while connecting, marks the
                    // host unreachable.
                    BaseLog.WriteError(string.Format("Failed to connect to server {0}", server), e);
                    addUnreachableHost(server);
                    throw;
                }
            }
            return l_Invoker;
        }

        public static bool IsLocalhost(string host)
        {
            try
            {
                // "." is the WMI shorthand for the local machine and is accepted without a DNS
                // lookup.
                if (host == ".")
                    return true;

                var hostIPs = Dns.GetHostAddresses(host);
                var localIPs = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (var ip in hostIPs)
                {
                    if (IPAddress.IsLoopback(ip))
                        return true;
                    foreach (var localIp in localIPs)
                    {
                        if (ip.Equals(localIp))
                            return true;
                    }
                }
            }
            catch { }
            // Resolution errors, including an unknown host name, are swallowed above and reported
            // as not local.
            return false;
        }

        public static void ProcessException(string message, Exception ex)
        {
            if (!string.IsNullOrEmpty(message))
            {
                BaseLog.WriteError(message, ex);
            }
            // Non-critical WMI errors and every other exception type are only logged, so the
            // caller carries on with a default value.
            if (ex is ManagementException && IsCriticalException((ManagementException)ex))
            {
                throw ex;
            }
        }

        public static bool IsCriticalException(ManagementException ex)
        {
            // Nine status codes count as critical: service shutdown, provider failure, missing
            // provider, bad provider registration, provider load failure, not available, critical
            // error, initialisation failure and out of disk space.
            return (ex.ErrorCode == ManagementStatus.ShuttingDown ||
                    ex.ErrorCode == ManagementStatus.ProviderFailure ||
                    ex.ErrorCode == ManagementStatus.NotAvailable ||
                    ex.ErrorCode == ManagementStatus.CriticalError ||
                    ex.ErrorCode == ManagementStatus.ProviderNotFound ||
                    ex.ErrorCode == ManagementStatus.InvalidProviderRegistration ||
                    ex.ErrorCode == ManagementStatus.ProviderLoadFailure ||
                    ex.ErrorCode == ManagementStatus.InitializationFailure ||
                    ex.ErrorCode == ManagementStatus.OutOfDiskSpace);
        }
    }
}
