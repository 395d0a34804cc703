/*
 * Wraps one ManagementScope bound to a server and namespace, connected in the constructor so that
 * a bad host or denied access fails at creation. The other members read classes and instances,
 * create new instances or run WQL queries against that same scope. IsNamespaceExist opens a
 * separate connection to Root and lists its child namespaces.
 */
using System;
using System.Management;


namespace Cyleno.Retriever.WMI
{
    public class WMIInvoker
    {
        string _serverName;

        ManagementScope _scope;


        public WMIInvoker(string serverName, string nameSpaceFullName,
                AuthenticationLevel authenticationLevel, string username, string password)
        {
            // COM and access errors from Connect are rethrown as InvalidOperationException with
            // the original as inner exception; other exception types pass through.
            try
            {
                _serverName = serverName;
                ConnectionOptions options = new ConnectionOptions();
                // Impersonation with privileges enabled; the authentication level comes from the
                // caller, and every call shown passes PacketPrivacy.
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = authenticationLevel;
                options.EnablePrivileges = true;

                // Credentials are set only for a remote host, since WMI refuses explicit
                // credentials on a local connection; with an empty username the process identity
                // is used.
                if (!String.IsNullOrEmpty(username) && !WMIHelper.IsLocalhost(serverName))
                {
                    options.Username = username;
                    options.Password = password;
                }
                
                // Server "hv01" with namespace root\cimv2 gives \\hv01\root\cimv2.
                string scopePath = string.Format(@"\\{0}\{1}", _serverName, nameSpaceFullName);
                _scope = new ManagementScope(scopePath, options);
                _scope.Connect();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                throw new InvalidOperationException("Server does not exists or access denied. \nConfigure firewall options.", e);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new InvalidOperationException("Access denied or timeout expired. \nCheck if you are in domain Administrators group.", e);
            }
        }

        public string ServerName
        {
            get
            {
                return _serverName;
            }
        }

        public ManagementObjectCollection GetInstances(string wmiClassName)
        {
            ManagementPath path = new ManagementPath();
            path.RelativePath = wmiClassName;
            // ObjectGetOptions with no context, an unlimited timeout and amended qualifiers.
            ManagementClass mgmtClass = new ManagementClass(_scope, path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));

            return mgmtClass.GetInstances();
        }
        
        public ManagementClass GetClass(string wmiClassName)
        {
            ManagementPath path = new ManagementPath();
            path.RelativePath = wmiClassName;
            ManagementClass mgmtClass = new ManagementClass(_scope, path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));

            return mgmtClass;
        }

        public ManagementObject CreateInstance(string wmiClassName)
        {
            return GetClass(wmiClassName).CreateInstance();
        }

        public ManagementObjectCollection Invoke(string queryFormat, params object[] args)
        {
            // queryFormat is a String.Format template, such as "select * from {0}" with
            // "Win32_ServerFeature"; values are inserted as text without escaping.
            return Invoke(String.Format(queryFormat, args));
        }

        public ManagementObjectCollection Invoke(string query)
        {
            ObjectQuery objectQuery = new ObjectQuery(query);
            // Only the searcher is disposed; the returned collection belongs to the caller.
            using(ManagementObjectSearcher mos = new ManagementObjectSearcher(_scope, objectQuery))
                return mos.Get();
        }

        public ManagementObject InvokeFirst(string query, params object[] args)
        {
            using (ManagementObjectCollection collection = Invoke(String.Format(query, args)))
            {
                ManagementObject mo = FindFirst(collection);
                if (mo == null)
                {
                    // The message shows the query template, not the formatted text.
                    throw new Exception(
                        String.Format("There no query results. Query: '{0}'. Host: '{1}'", query, _serverName)
                        );
                }
                return mo;
            }
        }

        public ManagementObject GetInstance(string path)
        {
            ManagementPath _path = new ManagementPath(path);

            ManagementObject retval =
                new ManagementObject(_scope, _path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
            return retval;
        }

        /// <summary>
        /// Returns the first object of the collection, or null when it is empty.
        /// </summary>
        public static ManagementObject FindFirst(ManagementObjectCollection moc)
        {
            foreach (ManagementObject mo in moc)
                return mo;
            return null;
        }

        public static bool IsNamespaceExist(string ServerName, ConnectionTester.Credentials Creds, string nameSpaceName)
        {

            // Connects to the Root namespace with the given credentials; this connection is not
            // cached.
            WMIInvoker currentInvoker = new WMIInvoker(ServerName, "Root", AuthenticationLevel.PacketPrivacy, Creds.Username, Creds.Password);

            foreach (ManagementObject tmp in currentInvoker.GetInstances("__NAMESPACE"))
            {
                // Names are compared case-insensitively, so "mscluster" matches "MSCluster".
                if (string.Compare((string)tmp["Name"], nameSpaceName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
