/*
 * Builds Hyper-V inventory for one root (an SCVMM server, a single host or a failover cluster) and
 * exposes the collected objects and links. HyperVDataRetriever always owns a WMIRetriever. For
 * SCVMM roots only, it also owns a PSRetriever that is handed the same DataCreator and that
 * WMIRetriever, so all collected objects land in one shared store read through Objects and Links.
 * Callers subscribe to progress and warning events, optionally set excluded hosts, then call
 * RetrieveData. RetrieveData clears the store, runs the collection path for the root type and
 * clears the WMI cache afterwards. The small static helpers supply inventory keys, state names,
 * string matching and a process-wide VM exclusion check.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Cyleno.Retriever.HyperV.WMI;
using DataSets;
using Cyleno.Retriever.WMI;
using Cyleno.Retriever.HyperV.SCVMM;

namespace Cyleno.Retriever.HyperV
{
    /// <summary>
    /// Static facade where every method forwards its arguments unchanged to the single shared
    /// generator in _keyGenerator, so keys built anywhere in the process come from one instance.
    /// </summary>
    public class ObjectKeyGenerator
    {
        public static string GenerateSCVMM_VMKey(object vmid, object hostName, object name)
        {
            return _keyGenerator.GenerateSCVMM_VMKey(vmid, hostName, name);
        }

        public static string GenerateHVVMKey(string scvmmId, string vmGuid, string hostKey)
        {
            return _keyGenerator.GenerateHVVMKey(scvmmId, vmGuid, hostKey);
        }

        public static string GenerateHVHostKey(string hostName, string parentKey)
        {
            return _keyGenerator.GenerateHVHostKey(hostName, parentKey);
        }

        /// <summary>
        /// The key of a host without a parent.
        /// </summary>
        public static string GenerateHVHostKey(string hostName)
        {
            return GenerateHVHostKey(hostName, null);
        }

        public static string GenerateHVVirtualDriveKey(string vmKey, string driveType, string controller, string location)
        {
            return _keyGenerator.GenerateHVVirtualDriveKey(vmKey, driveType, controller, location);
        }

        public static string GenerateHVHostGroupKey(string serverName, string hgGuid)
        {
            return _keyGenerator.GenerateHVHostGroupKey(serverName, hgGuid);
        }

        public static string GenerateSCVMMServerKey(string serverName)
        {
            return _keyGenerator.GenerateSCVMMServerKey(serverName);
        }

        public static string GenerateHVClusterKey(string clusterName)
        {
            return _keyGenerator.GenerateHVClusterKey(clusterName);
        }

        public static string GenerateHVClusterStorageKey(string clusterName, string storageName)
        {
            return _keyGenerator.GenerateHVClusterStorageKey(clusterName, storageName);
        }

        public static string GenerateHVClusterStoragePoolKey(string clusterName, string storagePoolName)
        {
            return _keyGenerator.GenerateHVClusterStoragePoolKey(clusterName, storagePoolName);
        }

        public static string GenerateHVHostStorageKey(string hostKey, string index, string labels)
        {
            return _keyGenerator.GenerateHVHostStorageKey(hostKey, index, labels);
        }

        public static string GenerateHVDiskPartitionKey(string serverName, string diskPartitionName)
        {
            return _keyGenerator.GenerateHVDiskPartitionKey(serverName, diskPartitionName);
        }

        public static string GenerateHVLogicalDiskKey(string serverName, string parentName, string logicalDiskName)
        {
            return _keyGenerator.GenerateHVLogicalDiskKey(serverName, parentName, logicalDiskName);
        }

        public static string GenerateHVCsvDiskKey(string clusterName, string csvRelativePath)
        {
            return _keyGenerator.GenerateHVCsvDiskKey(clusterName, csvRelativePath);
        }

        public static string GenerateHVClusterNetworkKey(string serverName, string clusterName, string networkName)
        {
            return _keyGenerator.GenerateHVClusterNetworkKey(serverName, clusterName, networkName);
        }

        public static string GenerateHVVMNetworkKey(string vmKey, string networkName, string networkAddress)
        {
            return _keyGenerator.GenerateHVVMNetworkKey(vmKey, networkName, networkAddress);
        }

        public static string GenerateHVHostNetworkKey(string serverName, string switchName)
        {
            return _keyGenerator.GenerateHVHostNetworkKey(serverName, switchName);
        }

        public static string GenerateHVHostNetworkAdapterKey(string serverName, string adapterName)
        {
            return _keyGenerator.GenerateHVHostNetworkAdapterKey(serverName, adapterName);
        }

        /// <summary>
        /// This method and the two share-key methods below are named without the HV part but
        /// forward to the HV-prefixed generator methods, so they produce the same keys as those.
        /// </summary>
        public static string GenerateCustomPropertyKey(string serverName, string propName)
        {
            return _keyGenerator.GenerateHVCustomPropertyKey(serverName, propName);
        }

        public static string GenerateShareHostKey(string shareHostName, string parentName)
        {
            return _keyGenerator.GenerateHVShareHostKey(shareHostName, parentName);
        }

        public static string GenerateShareKey(string shareName, string shareHostName, string shareHostParentName)
        {
            return _keyGenerator.GenerateHVShareKey(shareName, shareHostName, shareHostParentName);
        }
        /// <summary>
        /// Created by the static initializer before the first call to any method above, and shared
        /// by all of them.
        /// </summary>
        private static MelneRio.KeyGenerator.KeyGenerator _keyGenerator = new MelneRio.KeyGenerator.KeyGenerator();
    }

    public class HyperVHelper
    {
        /// <summary>
        /// Returns true only when Guid.TryParse accepts the text; null or malformed input gives
        /// false rather than an exception.
        /// </summary>
        public static bool IsGuid(string x)
        {
            try
            {
                Guid parsedGuid;
                return Guid.TryParse(x, out parsedGuid);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Case-insensitive match against "hyperv": "HyperV" gives true, while null compares
        /// unequal and gives false.
        /// </summary>
        public static bool IsHyperVPlatform(string platormTypeName)
        {
            try
            {
                return string.Compare(platormTypeName, "hyperv", true) == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Translates a numeric enabled-state value into display text. Both 9 and 32768 read as
        /// Paused and both 6 and 32769 as Saved, while any value not listed, such as 1, returns
        /// Undocumented.
        /// </summary>
        public static string GetPowerState(int enabledState)
        {
            switch (enabledState)
            {
                case 0:
                    return "Unknown";
                case 2:
                    return "Running";
                case 3:
                    return "Powered off";
                case 4:
                    return "Shutting down";
                case 6:
                    return "Saved";
                case 10:
                    return "Resetting";
                case 9:
                case 32768:
                    return "Paused";
                case 32769:
                    return "Saved";
                case 32770:
                    return "Starting up";
                case 32771:
                    return "Snapshot in progress";
                case 32772:
                    return "Migrating";
                case 32773:
                    return "Saving state";
                case 32774:
                    return "Stopping";
                case 32775:
                    return "Deleted";
                case 32776:
                    return "Pausing";
                case 32777:
                    return "Resuming";
                default:
                    return "Undocumented";
            };
        }

    }

    public static class StringExtension
    {
        /// <summary>
        /// Case-insensitive equality that treats null or empty on either side as no match, so two
        /// empty strings give false even though they are equal.
        /// </summary>
        public static bool Suited(this string s1, string s2)
        {
            if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2))
                return false;

            return string.Compare(s1, s2, true) == 0;
        }
    }

    /// <summary>
    /// Process-wide hook deciding whether a VM key is excluded; the predicate itself is supplied
    /// from outside through SetContainsFunc.
    /// </summary>
    public static class ExcludedVMs
    {
        /// <summary>
        /// Static, so one predicate serves every caller in the process, and setting it again
        /// replaces the previous one.
        /// </summary>
        private static Func<string, bool> _containsFunc;

        public static void SetContainsFunc(Func<string, bool> containsFunc)
        {
            _containsFunc = containsFunc;
        }

        /// <summary>
        /// Until SetContainsFunc has been given a non-null function, every key counts as not
        /// excluded.
        /// </summary>
        public static bool Contains(string vmKey)
        {
            return _containsFunc?.Invoke(vmKey) ?? false;
        }
    }

    public class HyperVDataRetriever : IDisposable
    {
        /// <summary>
        /// Local copy of the progress handlers, invoked by progress(); the same handlers are also
        /// attached to each child retriever.
        /// </summary>
        private event SessionProgressEventHandler _onProgress;

        public event SessionProgressEventHandler OnProgress
        {
            // Each handler is kept locally and forwarded to whichever child retrievers exist. The
            // children are built in the constructor, so any subscription made after Create reaches
            // them. For non-SCVMM roots only the WMI retriever receives it.
            add
            {
                _onProgress = (SessionProgressEventHandler)Delegate.Combine(_onProgress, value);
                if (_psRetriever != null)
                    _psRetriever.OnProgress += value;
                if (_wmiRetriever != null)
                    _wmiRetriever.OnProgress += value;
            }
            // Removal mirrors add, detaching the handler from the local list and from every
            // existing child retriever.
            remove
            {
                _onProgress = (SessionProgressEventHandler)Delegate.Remove(_onProgress, value);
                if (_psRetriever != null)
                    _psRetriever.OnProgress -= value;
                if (_wmiRetriever != null)
                    _wmiRetriever.OnProgress -= value;
            }
        }

        private event SessionProgressEventHandler _onWarning;

        /// <summary>
        /// Forwarding works the same way as OnProgress, so warnings raised inside either child
        /// retriever reach the subscriber directly.
        /// </summary>
        public event SessionProgressEventHandler OnWarning
        {
            add
            {
                _onWarning = (SessionProgressEventHandler)Delegate.Combine(_onWarning, value);
                if (_psRetriever != null)
                    _psRetriever.OnWarning += value;
                if (_wmiRetriever != null)
                    _wmiRetriever.OnWarning += value;
            }
            remove
            {
                _onWarning = (SessionProgressEventHandler)Delegate.Remove(_onWarning, value);
                if (_psRetriever != null)
                    _psRetriever.OnWarning -= value;
                if (_wmiRetriever != null)
                    _wmiRetriever.OnWarning -= value;
            }
        }

        /// <summary>
        /// Write-only; passes the new list on to both children, replacing what they received at
        /// construction.
        /// </summary>
        public List<string> ExcludedHosts
        {
            set
            {
                if (_wmiRetriever != null)
                    _wmiRetriever.ExcludedHosts = value;
                if (_psRetriever != null)
                    _psRetriever.ExcludedHosts = value;
            }
        }

        /// <summary>
        /// Fixed at construction; decides which collection path RetrieveData runs.
        /// </summary>
        private HyperVRootType _rootType;
        /// <summary>
        /// Null unless the root is an SCVMM server.
        /// </summary>
        private PSRetriever _psRetriever;
        private WMIRetriever _wmiRetriever;
        /// <summary>
        /// Store shared with both child retrievers; Objects and Links read from it.
        /// </summary>
        private DataCreator _creator;
        private string _serverName;

        /// <summary>
        /// The WMI retriever is built for every root type: the host and cluster paths use it
        /// directly, and the SCVMM path's PSRetriever is given it as a collaborator. All of them
        /// share one DataCreator.
        /// </summary>
        private HyperVDataRetriever(string server, int port, Credentials creds,
                                    HyperVRootType rootType, List<string> excludedHosts)
        {
            _serverName = server;
            _creator = new DataCreator();
            _rootType = rootType;
            _wmiRetriever = new WMIRetriever(creds, _creator, excludedHosts);
            if (_rootType == HyperVRootType.SCVMMServer)
            {
                _psRetriever = new PSRetriever(server, port, creds, _creator, excludedHosts, _wmiRetriever);
            }
        }

        public static HyperVDataRetriever Create(string server, int port, Credentials creds,
                                                 HyperVRootType rootType, Int32 taskId, List<string> excludedHosts)
        {
            return new HyperVDataRetriever(server, port, creds, rootType, excludedHosts);
        }

        /// <summary>
        /// Objects and Links reflect only the most recent RetrieveData run, because each run clears
        /// the shared store before collecting.
        /// </summary>
        public List<DBObject> Objects { get { return _creator.GetObjects(); } }
        public IDictionary<string, List<ObjectPropertyRow>> Links { get { return _creator.GetAllLinks(); } }

        /// <summary>
        /// Reports to progress subscribers. With no subscribers cancel stays false; with several,
        /// the value set by the last handler invoked is the one returned.
        /// </summary>
        private void progress(string message, int p, out bool cancel)
        {
            cancel = false;
            if (_onProgress != null)
                _onProgress(message, p, out cancel);

        }

        /// <summary>
        /// Returns true or throws. A failed check, or a root type outside the three handled cases,
        /// leaves result false and raises an exception that is logged and rethrown.
        /// </summary>
        public static bool TestConnection(string rootName, int port, HyperVRootType rootType, Credentials creds)
        {
            bool result = false;
            try
            {
                BaseLog.WriteInfo(string.Format("Test connection to {0} {1}",
                                                Enum.GetName(typeof(HyperVRootType), rootType), rootName));

                switch (rootType)
                {
                    case HyperVRootType.SCVMMServer:
                        // For SCVMM, success means a VMM server object was obtained;
                        // CheckCompatibility then runs on that helper as part of the test.
                        var helper = new PSVmmHelper(rootName, port, creds);
                        result = helper.VMMServer != null;
                        helper.CheckCompatibility();
                        break;
                    case HyperVRootType.Host:
                        // Host and cluster tests need no store or exclusion list, so the WMI
                        // retriever is built with nulls for both.
                        var wmiRetriever = new WMIRetriever(creds, null, null);
                        result = wmiRetriever.TestHostConnection(rootName);
                        break;
                    case HyperVRootType.FailOverCluster:
                        var wmiClusterRetriever = new WMIRetriever(creds, null, null);
                        result = wmiClusterRetriever.TestClusterConnection(rootName);
                        break;
                }
                if (result)
                    BaseLog.WriteInfo("Test connection has been successful.");
                else
                {
                    // Turns a false result into an exception so the catch below logs it like any
                    // other failure; callers therefore never see false.
                    throw new Exception(string.Format("failed."));
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Connection failed", ex);
                // Bare throw keeps the original stack trace after logging.
                throw;
            }
            return result;
        }

        public void RetrieveData()
        {
            // Empties the shared store first so objects from an earlier run do not mix with this
            // one.
            _creator.ClearObjects();
            if (_rootType == HyperVRootType.SCVMMServer)
            {
                // Locking on the child retriever keeps two RetrieveData calls on the same instance
                // from collecting at the same time.
                lock (_psRetriever)
                {
                    try
                    {
                        BaseLog.WriteInfo("Collecting SCVMM server: {0}", _serverName);
                        // Resets the PowerShell retriever's per-run state; the collection steps
                        // that follow then run in the order written against the shared store.
                        _psRetriever.Reset();

                        _psRetriever.RetrieveShares();

                        _psRetriever.RetrieveVC();

                        BaseLog.WriteInfo("Preparing to retrieve custom properties...");
                        _psRetriever.RetrieveCustomProperties();

                        _psRetriever.RetrieveHostGroups();
                        _psRetriever.RetrieveClusters();
                        _psRetriever.RetrieveHosts();
                        _psRetriever.RetrieveVMs();

                        BaseLog.WriteInfo("SCVMM server {0} collection was successful.", _serverName);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(string.Format("Failed to collect SCVMM server {0}", _serverName), ex);
                        throw;
                    }
                    finally
                    {
                        // Runs on success and on failure. The PSRetriever holds this WMI
                        // retriever, so WMI data cached during the SCVMM run is dropped here too.
                        _wmiRetriever.ClearCache();
                    }
                }
            }
            else if (_rootType == HyperVRootType.Host)
            {
                lock (_wmiRetriever)
                {
                    try
                    {
                        BaseLog.WriteInfo("Collecting Hyper-V Host: {0}", _serverName);

                        // A single call collects the whole host inventory into the shared store.
                        _wmiRetriever.RetrieveHostInventory(_serverName);

                        BaseLog.WriteInfo("Hyper-V Host {0} collection was successful.", _serverName);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(string.Format("Failed to colelct Hyper-V Host {0}", _serverName), ex);
                        throw;
                    }
                    finally
                    {
                        _wmiRetriever.ClearCache();
                    }
                }
            }
            else
            {
                lock (_wmiRetriever)
                {
                    try
                    {
                        BaseLog.WriteInfo("Collecting Failover Cluster: {0}", _serverName);

                        // Same pattern as the host path, using the cluster inventory call with the
                        // cluster name as the root.
                        _wmiRetriever.RetrieveClusterInventory(_serverName);

                        BaseLog.WriteInfo("Failover Cluster: {0} collection was successful.", _serverName);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(string.Format("Failed to collect Failover Cluster {0}", _serverName), ex);
                        throw;
                    }
                    finally
                    {
                        _wmiRetriever.ClearCache();
                    }
                }
            }
        }

        /// <summary>
        /// Only the PowerShell retriever is disposed, so for host and cluster roots this does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (_psRetriever != null)
                _psRetriever.Dispose();
        }

        private static object mSyncLock = new object();
    }
}
