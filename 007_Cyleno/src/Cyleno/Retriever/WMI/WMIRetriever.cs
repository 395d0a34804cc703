/*
 * Runs reachability and role checks against a server over WMI, using the cached connections of one
 * WMIHelper. A Hyper-V host must open root\virtualization and report a Hyper-V row in
 * Win32_ServerFeature. A failover cluster must have an mscluster namespace with MSCluster_Cluster
 * instances. Backup and enterprise manager servers go through one sequence: a root\cimv2
 * connection, the product namespace, an instance with a nonempty Name, then a version check.
 * Failures are reported by throwing, and Tester maps the typed exceptions to its messages.
 */
using System;
using System.Management;
using System.Text.RegularExpressions;

namespace Cyleno.Retriever.WMI
{
    public class WMIRetriever
    {
        WMIHelper _wmiHelper;


        /// <summary>
        /// initialize the connection wmi helper depend on connection credentials (using or not)
        /// </summary>
        /// <param name="credentials"></param>
        public WMIRetriever(ConnectionTester.Credentials credentials)
        {
            // 109's WMIHelper (the built copy) takes the Utilities credentials.
            _wmiHelper = new WMIHelper(new Utilities.Credentials { User = credentials.Username, Password = credentials.Password });
        }
        

        /// <summary>
        /// Tests whether provided hostname is a host with the Hyper-V role enabled
        /// </summary>
        /// <param name="hostFullName"></param>
        /// <returns></returns>
        public bool TestHostConnection(string hostFullName)
        {
            const string rootVirtualizationNameSpace = @"root\virtualization";
            const string rootCimv2NameSpace = @"root\cimv2";

            // A failed root\virtualization connection throws from GetInvoker and propagates
            // unchanged.
            if (_wmiHelper.GetInvoker(hostFullName, rootVirtualizationNameSpace) == null)
            {
                return false;
            }
            else
            {
                try
                {
                    WMIInvoker invoker = _wmiHelper.GetInvoker(hostFullName, rootCimv2NameSpace);
                    // The first returned row proves the role and returns true. No rows reach the
                    // throw below, and that case, a query error or a failed root\cimv2 connection
                    // are all replaced by the role-not-enabled ApplicationException.
                    foreach (ManagementBaseObject wmiObject in invoker.Invoke("select * from Win32_ServerFeature where Name = 'Hyper-V'"))
                    {
                        return true;
                    }
                    throw new Exception();
                }
                catch
                {
                    throw new ApplicationException("Hyper-V role is not enabled on the server specified.");
                }
            }
        }

        /// <summary>
        /// Tests whether provided hostname is a member of a failover cluster
        /// </summary>
        /// <param name="clusterName"></param>
        /// <returns></returns>
        
        public bool TestClusterConnection(string clusterName)
        {
            // Count enumerates the instances; any MSCluster_Cluster instance means true, none
            // means false.
            return getClusterInvoker(clusterName).GetInstances("MSCluster_Cluster").Count > 0;
        }
        
        public void checkBackupServerExisting(WMIInvoker invoker)
        {
            try
            {
                ManagementObject backupServer = null;
                // Walks all BackupServer instances and keeps the last one; none, or a last one
                // with an empty Name, counts as no server.
                foreach (ManagementObject tmpMo in invoker.GetInstances("BackupServer"))
                {
                    backupServer = tmpMo;
                }

                if (backupServer == null || string.IsNullOrEmpty(backupServer.GetStringValue("Name")))
                    throw new ApplicationException(
                        string.Format("Failed to contact Cyleno Backup & Replication server: {0}", invoker.ServerName));
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public void checkEnterpriseManagerExisting(WMIInvoker invoker)
        {
            try
            {
                ManagementObject enterpriseServer = null;
                // Same rule as checkBackupServerExisting, applied to EnterpriseManagerServer
                // instances.
                foreach (ManagementObject tmpMo in invoker.GetInstances("EnterpriseManagerServer"))
                {
                    enterpriseServer = tmpMo;
                }

                if (enterpriseServer == null || string.IsNullOrEmpty(enterpriseServer.GetStringValue("Name")))
                    throw new ApplicationException(
                        string.Format("Failed to contact Cyleno Backup Enterprise Manager: {0}", invoker.ServerName));
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///  Tests whether provided hostname is a Vbr server or not
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public bool TestBackupServerConnection(string serverName)
        {
            // The cimv2 connection is tried first so that an unreachable host is reported as a
            // connection failure, not as a missing product namespace. The namespace step then
            // throws InvalidBackupServerException, the existence step an ApplicationException, and
            // the version step BackupInvalidVersionException.
            checkHostConnection(serverName);
            WMIInvoker bsmInvoker = checkBackupServerNamespace(serverName);
            checkBackupServerExisting(bsmInvoker);
            CheckBrServerVersion(bsmInvoker);
            return true;
            
        }

        private string BpHostName(string server, string ent)
        {

            return Regex.Match(server, m_localhost_exp, RegexOptions.IgnoreCase).Success ? ent : server;
        }

        private static class Constants
        {
            internal static readonly Version MinSupportedBackupVersion = new Version("9.5.0.1536");
            /// <summary>
            /// These exact versions are rejected even though they are at or above the minimum;
            /// matching uses Version equality, so all four components must agree.
            /// </summary>
            internal static readonly System.Collections.Generic.IList<Version> RestrictedBackupVersions = new System.Collections.Generic.List<Version>{new Version("9.5.4.2176"), new Version("10.0.0.4207")};
        }

        /// <summary>
        /// Returns true only when at least one instance exists and every instance's Version parses
        /// and passes. "10.0.1.4854" passes, "9.5.4.2176" is restricted, and "9.5" is below the
        /// minimum because its missing build counts as -1. An empty or malformed Version makes the
        /// Version constructor throw, which the catch turns into false.
        /// </summary>
        private bool CheckServerVersion(WMIInvoker wmiInvoker, string wmiClassName)
        {
            const string version = "Version";
            try
            {
                ManagementObjectCollection moCollection = wmiInvoker.GetInstances(wmiClassName);
                if (moCollection == null || moCollection.Count == 0)
                    return false;

                foreach (ManagementBaseObject tmpMo in moCollection)
                {
                    Version backupVersion = new Version(tmpMo.GetStringValue(version));
                    if (backupVersion < Constants.MinSupportedBackupVersion || Constants.RestrictedBackupVersions.Contains(backupVersion))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void CheckEmServerVersion(WMIInvoker wmiInvoker)
        {

            // Tester maps this exception type to its invalid enterprise manager message.
            if (!CheckServerVersion(wmiInvoker, "EnterpriseManagerServer"))
            {
                throw new ConnectionTester.EnterpriseInvalidVersionException("Invalid EM version");
            }
        }

        private void CheckBrServerVersion(WMIInvoker wmiInvoker)
        {
            // Tester maps this exception type to its invalid backup message.
            if (!CheckServerVersion(wmiInvoker, "BackupServer"))
            {
                throw new ConnectionTester.BackupInvalidVersionException("Invalid VBR version");
            }
        }


        /// <summary>
        ///  Tests whether provided hostname is an Enterprise Manager server or not
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public bool TestEnterpriseManagerConnection(string serverName)
        {
            // Same sequence as TestBackupServerConnection, run against the enterprise manager
            // namespace and the EnterpriseManagerServer class.
            checkHostConnection(serverName);

            WMIInvoker emInvoker = checkEnterpriseManagerNamespace(serverName);
            checkEnterpriseManagerExisting(emInvoker);
            CheckEmServerVersion(emInvoker);
            return true;

        }

        private WMIInvoker getClusterInvoker(string clusterName)
        {
            //Check for existance of a MSCluster WMI Namespace (to see if the server is a cluster member
            if (!WMIInvoker.IsNamespaceExist(clusterName, _wmiHelper.Creds, @"mscluster"))
            {
                // The namespace check opens its own uncached Root connection; only when an
                // mscluster child exists is root\mscluster opened through the cache.
                throw new Exception("Specified server is not a Hyper-V Failover Cluster.");
            }
            return _wmiHelper.GetInvoker(clusterName, @"root\mscluster");
        }

        private void checkHostConnection(string serverName)
        {

            try
            {
                //Check host connectivity
                _wmiHelper.GetInvoker(serverName, @"root\cimv2");
            }
            catch (System.Exception e)
            {
                // Any failure, including the typed errors from WMIInvoker, becomes a generic
                // ApplicationException naming the host without an inner exception, so Tester
                // reports it under its general error text.
                throw new ApplicationException(string.Format("Connection to the host {0} could not be established", serverName));
            }
        }

        private WMIInvoker checkBackupServerNamespace(string serverName)
        {
            try
            {
                return _wmiHelper.GetInvoker(serverName, @"root\CylenoBs");
            }
            catch (System.Exception e)
            {
                // A failed namespace connection marks the server as not a backup server; Tester
                // maps this type to its invalid backup message.
                throw new ConnectionTester.InvalidBackupServerException("Specified server is not a Cyleno Backup & Replication Server", e);
            }
        }

        private WMIInvoker checkEnterpriseManagerNamespace(string serverName)
        {
            try
            {
                return _wmiHelper.GetInvoker(serverName, @"root\CylenoEm");
            }
            catch (System.Exception e)
            {
                // Tester maps this type to its invalid enterprise manager message.
                throw new ConnectionTester.InvalidEnterpriseMangerException("Specified server is not a Cyleno Backup Enterprise Manager server", e);
            }
        }



        private static readonly string m_localhost_exp = @"^localhost$|^127(?:\.[0-9]+){0,2}\.[0-9]+$|^(?:0*\:)*?:?0*1$";
    }


}
