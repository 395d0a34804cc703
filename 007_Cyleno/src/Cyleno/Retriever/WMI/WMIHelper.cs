/*
 * Holds one set of credentials and hands out WMI connections, caching one connected WMIInvoker per
 * server and namespace so that repeated checks reuse it. WMIInvoker calls IsLocalhost to decide
 * whether the credentials are sent.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Cyleno.Retriever.WMI
{
    public class WMIHelper
    {
        private ConnectionTester.Credentials _credentials;

        public ConnectionTester.Credentials Creds
        {
            get
            {
                return _credentials;
            }
        }
        
        /// <summary>
        /// Keys compare both strings ordinally, so "HOST" and "host" get separate connections.
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, WMIInvoker> m_Invoker = new Dictionary<KeyValuePair<string, string>, WMIInvoker>();

        public WMIHelper(ConnectionTester.Credentials credentials)
        {
            _credentials = credentials;
        }
        /// <summary>
        /// Check whether a namespace exists on the specified server
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="nameSpaceName"></param>
        /// <returns></returns>

        public bool IsNamespaceExist(string serverName, string nameSpaceName)
        {
            // Opens its own connection to the server's Root namespace and does not use the cache.
            return WMIInvoker.IsNamespaceExist(serverName, _credentials, nameSpaceName);
        }

        /// <summary>
        /// Returns invoker to the specified namespace of server
        /// </summary>
        /// <param name="server"></param>
        /// <param name="nameSpace"></param>
        /// <returns></returns>
        internal WMIInvoker GetInvoker(string server, string nameSpace)
        {
            WMIInvoker retval;
            KeyValuePair<string, string> key = new KeyValuePair<string, string>(server, nameSpace);

            // A failed connection throws from the WMIInvoker constructor before Add, so nothing is
            // cached and the next call tries again.
            if (!m_Invoker.TryGetValue(key, out retval))
            {
                try
                {
                    retval = new WMIInvoker(server, nameSpace,
                        System.Management.AuthenticationLevel.PacketPrivacy,
                        _credentials.Username, _credentials.Password);
                    m_Invoker.Add(key, retval);
                }
                catch (Exception e)
                {
                    throw;
                }
            }
            return retval;
        }

        /// <summary>
        /// Allows the use of WMI namespaces locally without supplying credentials
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public static bool IsLocalhost(string host)
        {
            try
            {
                IPAddress[] hIpAddresses = Dns.GetHostAddresses(host);
                IPAddress[] locIpAddresses = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (IPAddress hostIP in hIpAddresses)
                {
                    if (IPAddress.IsLoopback(hostIP))
                    {
                        return true;
                    }

                    foreach (IPAddress localIP in locIpAddresses)
                    {
                        if (hostIP.Equals(localIP))
                        {
                            return true;
                        }
                    }
                }
            }
            catch{}
            // DNS failures are swallowed, so an unresolvable name counts as remote.
            return false;
        }
    }
}
