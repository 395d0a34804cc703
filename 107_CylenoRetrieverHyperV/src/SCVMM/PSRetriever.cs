/*
 * Collects an SCVMM server's inventory (the server, host groups, failover clusters, hosts, virtual
 * machines and shares) into a DataCreator. Object data comes from a PowerShell helper and is
 * joined to per-host and per-cluster detail from a shared WMIRetriever. Callers are expected to
 * run RetrieveVC first, so the server root and key exist, then host groups, clusters, hosts and
 * VMs. Hosts rely on the cluster list built earlier, and VMs rely on the host list. Progress and
 * warnings pass through a PercentCounter to this class's events. Per-object failures become
 * warnings, while failures to list a whole category are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Retriever.HyperV.WMI;
using Utilities;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.WMI;
using DataSets;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    public class PSRetriever
    {
        string _serverName;
        int _port;
        PSVmmHelper _vmmHelper;
        Credentials _credentials;
        /// <summary>
        /// Cached server key. It is filled on first use by ScVmmServerKey and reset to null only in
        /// the constructor.
        /// </summary>
        string _scVmmKey;
        DataCreator _creator;
        /// <summary>
        /// Clusters that WMI returned data for. RetrieveHosts searches this list to bind hosts, and
        /// RetrieveVMs hands it to the WMI retriever.
        /// </summary>
        List<Cluster> _clusters = new List<Cluster>();
        /// <summary>
        /// Hosts with WMI data, rebuilt by each RetrieveHosts call. RetrieveVMs does nothing while
        /// this is null or empty.
        /// </summary>
        private List<Host> _hosts;
        WMIRetriever _wmiRetriever;
        PercentCounter _percentCounter;
        /// <summary>
        /// Receives the cancel flag that the progress and warning handlers return through the
        /// PercentCounter.
        /// </summary>
        bool _cancel;
        CustomPropertyManager _customPropertyManager;

        public event SessionProgressEventHandler OnProgress;
        public event SessionProgressEventHandler OnWarning;

        /// <summary>
        /// Derives the server's object key from the server name once and then reuses it. Every link
        /// from the server to a host group, cluster or host uses this same key.
        /// </summary>
        string ScVmmServerKey
        {
            get
            {
                if (string.IsNullOrEmpty(_scVmmKey))
                {
                    _scVmmKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateSCVMMServerKey(_serverName);
                }
                return _scVmmKey;
            }
        }

        /// <summary>
        /// Creates the manager on first access. It reuses the existing PowerShell helper when there
        /// is one, and otherwise opens its own connection from the stored server, port and
        /// credentials. Dispose only releases it if it was created.
        /// </summary>
        CustomPropertyManager CustomPropertyManager
        {
            get
            {
                if (_customPropertyManager == null)
                {
                    if (_vmmHelper != null)
                    {
                        _customPropertyManager = new CustomPropertyManager(_vmmHelper);
                    }
                    else
                    {
                        _customPropertyManager = new CustomPropertyManager(_serverName, _port, _credentials);
                    }
                }
                return _customPropertyManager;
            }
        }

        /// <summary>
        /// Write-only pass-through: the exclusion list is stored on the WMI retriever, which is
        /// where the cluster and host checks read it from.
        /// </summary>
        public List<string> ExcludedHosts
        {
            set
            {
                _wmiRetriever.ExcludedHosts = value;
            }
        }

        /// <summary>
        /// The constructor stores the connection details and creates the PowerShell helper. It does
        /// not store excludedHosts, which reaches the WMI retriever only through the ExcludedHosts
        /// setter.
        /// </summary>
        public PSRetriever(string serverName, int port, Credentials creds,
            DataCreator creator, List<string> excludedHosts, WMIRetriever wmiRetriever)
        {
            _serverName = serverName;
            _port = port;
            _scVmmKey = null;
            _credentials = creds;
            _vmmHelper = new PSVmmHelper(_serverName, port, _credentials);
            _creator = creator;
            _wmiRetriever = wmiRetriever;
            createPercentCounter();

        }

        /// <summary>
        /// Builds a fresh counter whose callbacks are wired to this class's progress and warning
        /// methods. Reset calls this again so that totals added by the previous run are dropped.
        /// </summary>
        private void createPercentCounter()
        {
            _percentCounter = new PercentCounter();
            _percentCounter.OnProgress = new SessionProgressEventHandler(progress);
            _percentCounter.OnWarning = new SessionProgressEventHandler(warning);
            // The WMI retriever's messages are not forwarded here: HyperVDataRetriever subscribes
            // its handlers to the WMI retriever itself.
        }
        /// <summary>
        /// Defaults cancel to false so that the out parameter is assigned when no one has
        /// subscribed. Otherwise the subscriber's answer is returned.
        /// </summary>
        private void progress(string message, int p, out bool cancel)
        {
            cancel = false;
            if (OnProgress != null)
            {
                OnProgress(message, p, out cancel);
            }

        }
        private void warning(string message, int p, out bool cancel)
        {
            cancel = false;
            if (OnWarning != null)
            {
                OnWarning(message, p, out cancel);
            }
        }

        /// <summary>
        /// Clears the WMI state and the cluster list and reinitialises the helper before another
        /// run. The cached server key is kept, because the server name does not change.
        /// </summary>
        public void Reset()
        {
            _wmiRetriever.Reset();
            _clusters.Clear();
            _vmmHelper.Initialize();
            createPercentCounter();
        }

        public void RetrieveVC()
        {
            _percentCounter.Progress("Retrieving SCVMM server " + _serverName, 5, out _cancel);
            // Runs before the server object is added, so an incompatible server throws before any
            // data is recorded.
            _vmmHelper.CheckCompatibility();

            // Makes the SCVMM server the root object for the WMI retriever's output.
            _wmiRetriever.Root = new PropertiesRetriever(VIObjectType.SCVMMServer, ScVmmServerKey);
            _creator.AddObject(ScVmmServerKey, VIObjectType.SCVMMServer, _serverName);
            _creator.AddProperty(ScVmmServerKey, VIPropType.VC_ObjectName, _serverName);
            _creator.AddProperty(ScVmmServerKey, VIPropType.HV_PSVersion, _vmmHelper.ServerVersion);
        }

        /// <summary>
        /// Custom properties are fetched only when the manager reports a version other than 2008;
        /// for 2008 only a warning is raised. Any exception becomes a warning, so this step never
        /// stops the run.
        /// </summary>
        public void RetrieveCustomProperties()
        {
            try
            {
                BaseLog.WriteInfo("Checking version for CustomPropertyManager...");
                if (!CustomPropertyManager.Is2008)
                {
                    _percentCounter.Progress(string.Format("Retrieving custom properties from SCVMM server {0}", _serverName), 0, out _cancel);
                    CustomPropertyManager.RetrieveCustomProperties(_creator, ScVmmServerKey);
                    _percentCounter.Progress(string.Format("Retrieving custom properties from SCVMM server {0} has been completed", _serverName), 5, out _cancel);
                }
                else
                {
                    _percentCounter.Warning("Writing custom properties to SCVMM 2008 is not supported", 0, ref _cancel);
                    BaseLog.WriteWarn("Writing custom properties to SCVMM 2008 is not supported");
                }

            }
            catch (Exception e)
            {
                var _error = "Failed to retrieve custom properties";
                BaseLog.WriteError(_error, e);
                _percentCounter.Warning(_error, 0, ref _cancel);
            }
        }

        /// <summary>
        /// Each group's key is built from the server name and the group ID. A parent's key can
        /// therefore be generated before or after the parent itself is processed, and the order in
        /// which groups arrive does not matter.
        /// </summary>
        public void RetrieveHostGroups()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving host groups");
                _percentCounter.Progress("Retrieving host groups", 0, out _cancel);
                var groups = _vmmHelper.GetHostGroups();
                // There is no per-group catch, so a missing ID or Name on any group ends the loop
                // and the exception is rethrown to the caller.
                foreach (var group in groups)
                {
                    var key = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVHostGroupKey(_serverName, group.Properties["ID"].Value.ToString());
                    var name = group.Properties["Name"].Value.ToString();
                    _creator.AddObject(key, VIObjectType.HV_HostGroup, name);
                    _creator.AddProperty(key, VIPropType.VC_ObjectName, name);
                    // A group with no parent ID is treated as top level and linked directly under
                    // the server.
                    if (group.Properties["ParentHostGroupID"].Value == null)
                    {
                        _creator.AddLinkProperty(ScVmmServerKey, key, VIObjectType.SCVMMServer, VIObjectType.HV_HostGroup);
                    }
                    else
                    {
                        string parentKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVHostGroupKey(_serverName,
                            group.Properties["ParentHostGroupID"].Value.ToString());
                        _creator.AddLinkProperty(parentKey, key, VIObjectType.HV_HostGroup, VIObjectType.HV_HostGroup);
                    }
                }
                BaseLog.WriteInfo("Retrieving host groups was successful.");
                _percentCounter.Progress("Retrieving host groups was successful.", 5, out _cancel);

            }
            catch (Exception e)
            {
                BaseLog.WriteError("Failed to retrieve host groups", e);
                throw;
            }
        }

        public void RetrieveClusters()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving Failover Clusters");
                _percentCounter.Progress("Retrieving Failover Clusters", 2, out _cancel);
                var clusters = _vmmHelper.GetClusters();
                if (clusters.Count > 0)
                {
                    // Increases the counter's total from the cluster count. For example, 3
                    // clusters give (int)(3 × 5 / 13 × 83) + 1 = (int)95.77 + 1 = 96.
                    _percentCounter.AppendTotal((int)(clusters.Count * 5.0f / 13.0f * 83) + 1);
                }
                foreach (var psCluster in clusters)
                {
                    var cluName = GetClusterName(psCluster);
                    // A cluster without a readable name is skipped. GetClusterName has already
                    // logged it, and no warning is raised.
                    if (string.IsNullOrEmpty(cluName))
                    {
                        continue;
                    }
                    try
                    {
                        var cluId = GetClusterID(psCluster);
                        var objectKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVClusterKey(cluId);
                        if (string.IsNullOrEmpty(objectKey))
                        {
                            throw new InvalidOperationException("Failed to generate object key for cluster.");
                        }
                        // The key is lowercased before the lookup, and List.Contains is
                        // case-sensitive, so exclusion entries only match when they are stored in
                        // lowercase.
                        if (_wmiRetriever.ExcludedHosts.Contains(objectKey.ToLower()))
                        {
                            bool ca;
                            _percentCounter.Progress(string.Format("Cluster {0} excluded. Nothing to do.", cluName), 0, out ca);
                            continue;
                        }
                        _creator.AddObject(objectKey, VIObjectType.HV_FailoverCluster, cluName);
                        _creator.AddProperty(objectKey, VIPropType.VC_ObjectName, cluName);
                        // A cluster with a host group is linked under that group. It is always
                        // linked under the server as well.
                        if (psCluster.Properties["HostGroupID"].Value != null)
                        {
                            var parentKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVHostGroupKey(_serverName, psCluster.Properties["HostGroupID"].Value.ToString());
                            _creator.AddLinkProperty(parentKey, objectKey, VIObjectType.HV_HostGroup, VIObjectType.HV_FailoverCluster);
                        }
                        _creator.AddLinkProperty(ScVmmServerKey, objectKey, VIObjectType.SCVMMServer, VIObjectType.HV_FailoverCluster);
                        // Only clusters that WMI returns go into _clusters. Hosts in any other
                        // cluster later get a placeholder cluster object in RetrieveHosts.
                        var clu = _wmiRetriever.GetCluster(cluName, cluId);
                        if (clu != null)
                        {
                            _clusters.Add(clu);
                            _percentCounter.Progress(string.Format("Retrieving cluster data from cluster {0}", cluName), 0, out _cancel);
                            clu.AddObjectWithProperties(_creator);
                            _percentCounter.Progress(string.Format("Retrieving cluster data from cluster {0} was successful.", cluName), 5, out _cancel);
                        }
                        // Runs even when WMI returned nothing, so custom properties are still
                        // attached to the cluster key that was added above.
                        RetrieveCustomPropertiesForCluster(psCluster, cluName, objectKey);
                    }
                    catch (Exception e)
                    {
                        var errormessage = string.Format("Failed to retrieve data from Failover Cluster {0}", cluName);
                        BaseLog.WriteError(errormessage, cluName, e);
                        _percentCounter.Warning(errormessage, 0, ref _cancel);
                    }
                }
                BaseLog.WriteInfo("Failover Cluster data has been retrieved");
                _percentCounter.Progress("Failover Cluster data has been retrieved", 1, out _cancel);
            }
            catch (Exception e)
            {
                BaseLog.WriteError("Failed to retrieve Failover Clusters", e);
                throw;
            }
        }

        /// <summary>
        /// Errors are logged and swallowed here. A custom property failure therefore never turns
        /// into a cluster warning.
        /// </summary>
        void RetrieveCustomPropertiesForCluster(System.Management.Automation.PSObject psCluster, string cluName, string objectKey)
        {
            try
            {
                BaseLog.WriteInfo($"Retrieving custom properties from cluster {cluName}");
                if (!CustomPropertyManager.Is2008)
                {
                    CustomPropertyManager.RetrieveCustomPropertyForObject(psCluster, objectKey, _creator);
                }
                BaseLog.WriteInfo($"Retrieving custom properties from cluster {cluName} complete.");
            }
            catch (Exception e)
            {
                BaseLog.WriteError($"Failed to retrieve custom properties from cluster {cluName}", e);
            }
        }

        /// <summary>
        /// Throws when the property is missing or its value is null, so callers either get a string
        /// or an exception, never null.
        /// </summary>
        private static string GetStringProperty(System.Management.Automation.PSObject psObj, string propName)
        {
            System.Management.Automation.PSPropertyInfo prop = psObj.Properties[propName];
            if (prop == null || prop.Value == null)
            {
                throw new InvalidOperationException(propName + " is null");
            }
            else
            {
                return prop.Value.ToString();
            }
        }

        private static string GetClusterID(System.Management.Automation.PSObject psCluster)
        {
            return GetStringProperty(psCluster, "ID");
        }

        /// <summary>
        /// Turns the exception into null so that RetrieveClusters can skip the cluster without
        /// going through its warning path.
        /// </summary>
        private static string GetClusterName(System.Management.Automation.PSObject psCluster)
        {
            try
            {
                return GetStringProperty(psCluster, "Name");
            } catch (Exception e)
            {
                BaseLog.WriteError("Failed to retrieve Cluster name.", e);
            }
            return null;
        }

        /// <summary>
        /// The parent is taken from the cluster ID when there is one, otherwise from the host group
        /// ID. A host with neither fails and produces a warning.
        /// </summary>
        public void RetrieveHosts()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving hosts");
                _percentCounter.Progress("Retrieving hosts", 0, out _cancel);
                var hosts = _vmmHelper.GetHosts();
                _hosts = new List<Host>();
                if (hosts.Count > 0)
                {
                    // Increases the counter's total from the host count. For example, 4 hosts give
                    // (int)(4 × 10 / 40 × 70) + 1 = 70 + 1 = 71.
                    _percentCounter.AppendTotal((int)(hosts.Count * 10.0f / 40 * 70) + 1);
                }
                foreach (var host in hosts)
                {
                    // The name and domain are read outside the per-host try. If either value is
                    // null, the exception reaches the outer catch, and retrieval of all remaining
                    // hosts stops.
                    var hostName = host.Properties["ComputerName"].Value.ToString();
                    var domain = host.Properties["DomainName"].Value.ToString();
                    try
                    {
                        string cluKey = null, hstGroup = null, parentKey = null, objectKey;
                        if (host.Properties["ClusterID"].Value != null)
                        {
                            var cluId = host.Properties["ClusterID"].Value.ToString();
                            cluKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVClusterKey(cluId);
                            // For clustered hosts, the parent value passed to WMI is the cluster
                            // name. For host-group hosts, it is the raw group ID rather than a
                            // generated key.
                            parentKey = host.Properties["ClusterName"].Value.ToString();
                            BaseLog.WriteInfo($"Host: {hostName}; ClusterID: {cluId}; ClusterKey: {cluKey}; ClusterName (parentKey): {parentKey}.");
                        }
                        else if (host.Properties["HostGroupID"].Value != null)
                        {
                            var hstGroupId = host.Properties["HostGroupID"].Value.ToString();
                            hstGroup = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVHostGroupKey(_serverName, hstGroupId);
                            parentKey = hstGroupId;
                            BaseLog.WriteInfo($"Host: {hostName}; HostGroupID: {hstGroupId}; HostGroupKey: {hstGroup}.");
                        } else
                        {
                            throw new InvalidOperationException(string.Format("Failed to retrieve Host data ({0}): ClusterID, HostGroupID.", hostName));
                        }

                        objectKey = MelneRio.KeyGenerator.ObjectKeyGenerator.GenerateHVHostKey(host.Properties["ID"].Value.ToString(), null);
                        // Uses the same lowercase exclusion check as clusters, applied to the key
                        // built from the SCVMM host ID.
                        if (objectKey != null && _wmiRetriever.ExcludedHosts.Contains(objectKey.ToLower()))
                        {
                            bool ca;
                            _percentCounter.Progress(string.Format("Host {0} excluded. Nothing to do.", Host.CreateFullName(hostName, domain)), 0, out ca);
                            continue;

                        }
                        var h = _wmiRetriever.GetHost(
                            hostName, domain, parentKey, host.Properties["ID"].Value.ToString());

                        // When WMI returns nothing, the host is only logged. It raises no warning
                        // and is left out of _hosts, so RetrieveVMs skips it.
                        if (h == null)
                        {
                            BaseLog.WriteError(string.Format("Failed to retrieve Host data ({0}) through WMI", hostName));
                            continue;
                        }
                        _percentCounter.Progress(string.Format("Retrieving host data from host {0}", h.FullName), 5, out _cancel);
                        h.AddObjectWithProperties(_creator);
                        _percentCounter.Progress(string.Format("Retrieving host data from host {0} has been completed", h.FullName), 5, out _cancel);
                        _hosts.Add(h);

                        {
                            // Stores the SCVMM ID on the WMI-built host so that the host can be
                            // matched back to its SCVMM object.
                            _creator.AddProperty(h.Key, VIPropType.VC_ExternalObjectReference, host.Properties["ID"].Value.ToString(), false);
                        }

                        if (!string.IsNullOrEmpty(cluKey) && _clusters != null)
                        {
                            BaseLog.WriteInfo($"[Host: {hostName}] Try to find cluster by key: {cluKey}.");
                            // The lookup is an ordinal, case-sensitive key comparison against the
                            // clusters that RetrieveClusters collected. Running RetrieveClusters
                            // first is what lets hosts bind to real cluster data here.
                            var newCluster = _clusters.Find(h => string.Compare(h.Key, cluKey) == 0);
                            // If no cluster matches, the host is attached to a minimal cluster
                            // object built only from the host's own ClusterName and ClusterID.
                            // That cluster is then linked under the server.
                            if (newCluster == null)
                            {
                                BaseLog.WriteError($"[Host: {hostName}] Can not find cluster by key: {cluKey}. Adding phantom object.");
                                _creator.AddObject(cluKey, VIObjectType.HV_FailoverCluster, host.Properties["ClusterName"].Value.ToString());
                                _creator.AddProperty(cluKey, VIPropType.VC_ObjectName, host.Properties["ClusterName"].Value.ToString());
                                _creator.AddProperty(cluKey, VIPropType.VC_ExternalObjectReference, host.Properties["ClusterID"].Value.ToString());

                                _creator.AddLinkProperty(cluKey, h.Key, VIPropType.HV_MemberOfCluster);//HV_MemberOfCluster
                                _creator.AddLinkProperty(ScVmmServerKey, cluKey, VIObjectType.SCVMMServer, VIObjectType.HV_FailoverCluster);
                            }
                            else
                            {
                                _wmiRetriever.BindHostToCluster(newCluster, h);
                            }
                        } else if (!string.IsNullOrEmpty(hstGroup))
                        {
                            BaseLog.WriteInfo($"[Host: {hostName}] Adding link to Host Group: {hstGroup}.");

                            _creator.AddLinkProperty(hstGroup, h.Key, VIObjectType.HV_HostGroup, VIObjectType.HV_Host);
                        } else
                        {
                            throw new InvalidOperationException(string.Format("Failed to connect Host ({0}) to parent: Cluster key and Host Group key are empty.", hostName));
                        }

                        _creator.AddLinkProperty(ScVmmServerKey, h.Key, VIObjectType.SCVMMServer, h.Type);

                        // Custom properties for a host are skipped on 2008, without the warning
                        // that RetrieveCustomProperties gives.
                        if (!CustomPropertyManager.Is2008)
                        {
                            CustomPropertyManager.RetrieveCustomPropertyForObject(host, h.Key, _creator);
                        }
                    }
                    catch (Exception e)
                    {
                        var _error = string.Format("Failed to retrieve host data ({0})", hostName);
                        BaseLog.WriteError(_error, e);
                        _percentCounter.Warning(_error, 0, ref _cancel);
                    }
                }
                BaseLog.WriteInfo("Retrieving hosts was successful.");
                _percentCounter.Progress("Retrieving hosts was successful.", 1, out _cancel);
            }
            catch (Exception e)
            {
                BaseLog.WriteError("Failed to retrieve hosts", e);
                throw;
            }
        }

        /// <summary>
        /// Reads every Hyper-V VM once and lets the WMI retriever assign them to each host. Links
        /// from VMs to hosts are cleared before the loop and rebuilt after it, so a failure on one
        /// host leaves the other hosts' links in place.
        /// </summary>
        public void RetrieveVMs()
        {
            if (_hosts == null || _hosts.Count <= 0)
            {
                return;
            }
            BaseLog.WriteInfo("Retrieving virtual machines");
            var machines = _vmmHelper.GetHyperVVms();
            // Each host then reports 2 and 8, so the 10 units added per host are used up exactly
            // when every host finishes.
            _percentCounter.AppendTotal(_hosts.Count * 10);
            // Gives the WMI retriever the clusters collected earlier for use while it adds VMs.
            _wmiRetriever.Clusters = _clusters;
            _wmiRetriever.ClearLinksFromVmsToHosts();
            foreach (var h in _hosts)
            {
                try
                {
                    _percentCounter.Progress(string.Format("Retrieving virtual machines from host {0}", h.FullName), 2, out _cancel);
                    _wmiRetriever.AddHostVms(h, machines, CustomPropertyManager);
                    _percentCounter.Progress(string.Format("Retrieving virtual machines from host {0} has been completed", h.FullName), 8, out _cancel);
                }
                catch (Exception e)
                {
                    var _error = string.Format("Failed to retrieve virtual machines from host {0}", h.FullName);
                    BaseLog.WriteError(_error, e);
                    _percentCounter.Warning(_error, 0, ref _cancel);
                }
            }
            _wmiRetriever.AddLinksFromVmsToHosts();
            BaseLog.WriteInfo("Retrieving virtual machines has been completed");
        }

        public void RetrieveShares()
        {
            BaseLog.WriteInfo("Retrieving Shares");
            // Stores the shares, keyed by server name, in shared state on Share, and records the
            // server name on the WMI retriever for later share lookups.
            Share.SetPsShares(_serverName, _vmmHelper.GetShares());
            _wmiRetriever.ScvmmServerName = _serverName;

            BaseLog.WriteInfo("Retrieving Shares has been completed");
        }

        /// <summary>
        /// Releases the custom property manager, but only if it was ever created, and then the
        /// PowerShell helper.
        /// </summary>
        public void Dispose()
        {
            if (_customPropertyManager != null)
            {
                _customPropertyManager.Dispose();
            }
            if (_vmmHelper != null)
            {
                _vmmHelper.Dispose();
            }
        }
    }
}
