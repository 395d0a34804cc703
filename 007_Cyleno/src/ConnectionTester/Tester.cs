using System;
using Cyleno.Retriever.WMI;
using Cyleno.Retriever.HyperV.SCVMM;
using Utilities;
namespace ConnectionTester
{
    /// <summary>
    /// Class responsible for all connection tests
    /// </summary>
    public class Tester
    {     

        /// <summary>
        /// Test HyperV connection using the provided details (credentials can be blank if they will not be used
        /// </summary>
        /// <param name="rootName">Hostname of HyperV root</param>
        /// <param name="port">HyperV port</param>
        /// <param name="userName">Username for access to the root</param>
        /// <param name="password">Password for access to the root</param>
        /// <param name="rootType">Enum representing the type: SCVMM, Host server or Failover Cluster</param>
        /// <returns></returns>
        public bool TestHyperVConnection(string rootName, int port, string userName, string password, HyperVRootType rootType)
        {
            Credentials credentials = new Credentials(userName, password);
            bool successFlag = false;
            string errorSource = string.Empty;

            try
            {
                switch (rootType)
                {
                    case HyperVRootType.SCVMMServer:
                        errorSource = TesterRes.IDS_GENERAL_ERROR_SCVMM;
                        PSVmmHelper helper = new PSVmmHelper(rootName, port, credentials);
                        // Reading VMMServer connects through Get-VMMServer and throws on failure,
                        // so false is never actually reported here.
                        successFlag = helper.VMMServer != null;

                        // Runs after the connection succeeds, because it needs the server's
                        // ProductVersion.
                        helper.CheckCompatibility();

                        break;
                    case HyperVRootType.Host:
                        errorSource = TesterRes.IDS_GENERAL_ERROR_HOST;
                        WMIRetriever retrievalHelper = new WMIRetriever(credentials);

                        successFlag = retrievalHelper.TestHostConnection(rootName);
                        break;
                    case HyperVRootType.FailOverCluster:
                        errorSource = TesterRes.IDS_GENERAL_ERROR_CLUSTER;
                        WMIRetriever retrievalHelper2 = new WMIRetriever(credentials);
                        successFlag = retrievalHelper2.TestClusterConnection(rootName);
                        break;
                    // Unknown types do no test and return false.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                ApplicationException newEx = null;
                // Only a version mismatch gets its own message; every other failure gets the text
                // for the root type being tested.
                if (e is IncompatableVersionException)
                {
                    newEx = new ApplicationException(TesterRes.IDS_INCOMPATABLE_VER, e);
                }
                else
                {
                    newEx = new ApplicationException(errorSource, e);
                }
                throw newEx;
            }

            return successFlag;
        }

        /// <summary>
        /// Test Backup server connection using the provided details (credentials can be blank if they will not be used
        /// </summary>
        /// <param name="serverName">Hostname of the backup server</param>
        /// <param name="userName">Username for access to the server</param>
        /// <param name="password">Password for access to the server</param>
        /// <param name="backupRootType">Enum representing the type: Backup server or Enterprise Manager</param>
        /// <returns></returns>
        public bool TestBackupConnection(string serverName, string userName, string password, BackupRootType backupRootType) 
        {
            Credentials credentials = new Credentials(userName, password);
            bool successFlag = false;
            string errorSource=string.Empty;
            try
            {
                switch (backupRootType)
                {
                    case BackupRootType.BackupServer:
                        errorSource = TesterRes.IDS_GENERAL_ERROR_BACKUP_SERVER;
                        WMIRetriever retrievalHelper = new WMIRetriever(credentials);
                        successFlag = retrievalHelper.TestBackupServerConnection(serverName);
                        break;
                    case BackupRootType.EnterpriseManager:
                        errorSource = TesterRes.IDS_GENERAL_ERROR_BACKUP_ENTERPRISE;
                        WMIRetriever retrievalHelper2 = new WMIRetriever(credentials);
                        successFlag = retrievalHelper2.TestEnterpriseManagerConnection(serverName);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                ApplicationException newEx = null;
                // Version and missing-namespace failures share one message per product; only the
                // inner exception tells them apart.
                if (e is BackupInvalidVersionException)
                {
                    newEx = new ApplicationException(TesterRes.IDS_INVALID_BACKUP, e);
                }
                else if (e is EnterpriseInvalidVersionException)
                {
                    newEx = new ApplicationException(TesterRes.IDS_INVALID_EM, e);
                }
                else if (e is InvalidBackupServerException)
                {
                    newEx = new ApplicationException(TesterRes.IDS_INVALID_BACKUP, e);
                }
                else if (e is InvalidEnterpriseMangerException)
                {
                    newEx = new ApplicationException(TesterRes.IDS_INVALID_EM, e);
                }
                else
                {
                    newEx = new ApplicationException(errorSource, e);
                }
                throw newEx;
            }

            return successFlag;
        }
    }
}
