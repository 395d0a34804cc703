/*
 * Builds one Visio network page from cluster and standalone host data, showing each host set, its
 * networks and their virtual machines, and flagging networks whose names clash. Create makes one
 * NetworkConfig per cluster, plus one shared config for all standalone hosts, and fills each
 * through GetNetworksFromHost. Analyze must run on a config before SetToReportPage. It keeps one
 * valid network per name, marks the other same-named networks invalid, records which valid
 * networks each host lacks, and buckets VMs by the exact set of valid networks they use.
 * SetToReportPage then draws the host config, the valid network buckets, the invalid hosts and the
 * disconnected VMs on the shared page. NetworkCreatorRules suffixes the keys of shapes drawn more
 * than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VisioReport.VISplitting;
using DataSets;
using ReportWriters;
using AppConfig;
using DataSets.ConfigEng;
using Microsoft.Office.Interop.Visio;
using ReportWriters.VisioWriter;
using DataSets.DataSources;
using VisioReport;

namespace VisioReport
{
  /// <summary>
  /// Report that overrides Create to fill the document with a single network page built from
  /// DataSetSource data.
  /// </summary>
  class NetworkReport: VisioReport<DataSetSource>
  {
    /// <summary>
    /// Hides the base LegendFileName; Create passes this value to CreateEmptyPage as the legend of
    /// the network page.
    /// </summary>
    public new const string LegendFileName = "Network.jpg";

    /// <summary>
    /// Bucket of virtual machines connected to exactly the same set of valid networks.
    /// AnalyzeVirtualMachines keys these buckets by VirtualMachine.GetUniqueNetworksCode, so two
    /// VMs on networks A and B share one bucket, while a VM on A alone gets its own.
    /// </summary>
    private class VMsToNetworksRelations
    {
        /// <summary>
        /// ExportValidNetworks uses this number as the suffix that keeps the network shapes and
        /// group keys of different buckets apart.
        /// </summary>
        public long ID
        {
            get { return m_ID; }
        }
        public Network[] Networks
        { get { return m_Networks; } }

        public Dictionary<string /* VM Key */, VirtualMachine> VirtualMachines
          { get { return m_VirtualMachines; } }
        public string NetworksUniqueCode
        { get { return m_NetworksUniqueCode; } }
        /// <summary>
        /// The last occurred ID identifier
        /// </summary>
        private static long LastID=0;
        /// <summary>
        /// Stays -1 only until the constructor takes the next LastID value. LastID is static and
        /// never reset, so IDs keep rising across every config and report built in the same
        /// process, and no two buckets on one page share an ID.
        /// </summary>
        private long m_ID = -1;
        /// <summary>
        /// Member VMs keyed by object row key; the constructor adds the first one and
        /// AnalyzeVirtualMachines adds the rest.
        /// </summary>
        private Dictionary<string /* VM Key */, VirtualMachine> m_VirtualMachines = new Dictionary<string, VirtualMachine>();
        /// <summary>
        /// Taken from the founding VM only, which is enough because every member has the same
        /// network set.
        /// </summary>
        private Network[] m_Networks;
        private string m_NetworksUniqueCode;
        /// <summary>
        /// Takes the next ID, registers the VM and copies its network values into a new array sized
        /// to the dictionary count.
        /// </summary>
        public VMsToNetworksRelations(VirtualMachine virtualMachine)
        {
            this.m_ID = LastID++;
            m_VirtualMachines.Add(virtualMachine.ObjectRow.Key, virtualMachine);
            m_Networks = new Network[virtualMachine.Networks.Count];
            virtualMachine.Networks.Values.CopyTo(m_Networks, 0);
            
        }
        /// <summary>
        /// Returns first network in array
        /// </summary>
        /// <returns></returns>
        public Network GetFirstNetwork()
        {
            // Buckets built by AnalyzeVirtualMachines always hold at least one network, but an
            // empty array still yields null rather than an index exception.
            if (m_Networks.Length < 1)
                return null;
            return m_Networks[0];
        }
    };
      
    /// <summary>
    /// Wraps a VM row and collects the valid networks it is attached to. Only AnalizeValidNetwork
    /// fills it, so networks judged invalid never appear here.
    /// </summary>
    private class VirtualMachine
    {
      private DataSetVi.DataTableObjectsRow m_ObjectRow;
      /// <summary>
      /// Keyed by Network.Key; each valid network is added once per VM because a network's VMs
      /// dictionary holds each VM key only once.
      /// </summary>
      private Dictionary<string /* networkKey */, Network> m_Networks = new Dictionary<string, Network>();
      public Dictionary<string /* networkKey */, Network> Networks
      {
          get { return m_Networks; }
      }
      /// <summary>
      /// Returns string which contains joined net keys
      /// </summary>
      /// <returns></returns>
      public string GetUniqueNetworksCode()
      {
          // Sorting first makes the code independent of insertion order. Keys "_B5" and "_A3" give
          // "_A3_B5" whichever network was added first, so VMs with the same networks land in the
          // same bucket.
          StringBuilder strBuilder = new StringBuilder();
          List<string> keysList = new List<string>(m_Networks.Keys);
          keysList.Sort();
          foreach (string netKey in keysList)
              strBuilder.Append(netKey);
          
          return strBuilder.ToString();
      }

      public DataSetVi.DataTableObjectsRow ObjectRow
      {
        get { return m_ObjectRow; }
      }

      public VirtualMachine(DataSetVi.DataTableObjectsRow objRow)
      {
        m_ObjectRow = objRow;
      }
    }
    /// <summary>
    /// A network or port group seen on one or more hosts of a config. GetNetworksFromHost creates
    /// one per row but keeps only the first instance for each Key, merging later VMs and hosts into
    /// it.
    /// </summary>
    private class Network
    {
        public int VLanID
        {
            get { return m_VLanID; }
        }
        /// <summary>
        /// Holds -1 when the row is not a standard Network, is distributed, or has no VLanID
        /// property row.
        /// </summary>
        private int m_VLanID;
        public string Name
        {
            get { return m_Name; }
        }
        private string m_Name;
        public string SwitchName
        {
          get { return m_SwitchName; }
        }
        public string Key
        {
          // Combines switch, name and VLAN ID. A standard network "Prod" with VLAN 10 and no
          // switch gives "_Prod10"; a distributed port group "Prod" on switch "dvs1" gives
          // "dvs1_Prod-1". Same-named networks with different VLANs or switches therefore get
          // different keys, which lets AnalyzeNetworks see them as clashing entries.
          get { return m_SwitchName + "_" + m_Name + m_VLanID.ToString(); }
        }
        private DataSetVi.DataTableObjectsRow m_ObjectRow;
       
        public DataSetVi.DataTableObjectsRow ObjectRow
        {
          get { return m_ObjectRow; }
        }
        private string m_SwitchName = string.Empty;
        /// <summary>
        /// Hosts on which this network was found, keyed by host key; the count decides which of
        /// several same-named networks stays valid.
        /// </summary>
        private Dictionary<string /* hostKey */, HostSystem> m_Hosts = new Dictionary<string, HostSystem>();
        public Dictionary<string /* hostKey */, HostSystem> Hosts
        {
            get { return m_Hosts; }
        }
        /// <summary>
        /// Union of the VM rows found under this network on all hosts of the config, kept unique by
        /// AddVirtualMachines.
        /// </summary>
        private Dictionary<string /* VM Key */, DataSetVi.DataTableObjectsRow> m_VMs = new Dictionary<string, DataSetVi.DataTableObjectsRow>();
        public Dictionary<string /* VM Key */, DataSetVi.DataTableObjectsRow> VMs
        {
            get { return m_VMs; }
        }

        /// <summary>
        /// Collects the type name of every property row attached to the object, each resolved
        /// through DataSetViProp.GetProp.
        /// </summary>
        private static string[] ShowPropTypes(DataSetVi.DataTableObjectsRow objRow)
        {
            List<string> propTypes = new List<string>();
           foreach (var propRow in objRow.GetDataTablePropertiesRows())
            {
                var prop = DataSetViProp.GetProp(propRow.PropertyID);
                propTypes.Add(prop.Typ.ToString());
            }
            return propTypes.ToArray();
        }

        public bool Distributed
        {
          // Compares the row type with the DistributedVirtualPortgroup name, so m_ObjectRow must
          // be set before this is read.
          get { return m_ObjectRow.Type == VIObjectType.DistributedVirtualPortgroup.ToString(); }
        }

        private static string GetDistributedSwitchName(DataSetVi.DataTableObjectsRow networkObjRow)
        {
          // Only the first parent switch is used; a port group with no parent switch gets an empty
          // switch name.
          var switches = DataSetUtils.GetParentObjects(networkObjRow, VIObjectType.DistributedVirtualSwitch.ToString());
          if(switches.Count < 1)
            return string.Empty;
          return switches[0].Value;
        }

        public Network(DataSetVi.DataTableObjectsRow networkObjRow)
        {
          // Must come before the Distributed checks below, which read m_ObjectRow.
          m_ObjectRow = networkObjRow;
          m_Name = networkObjRow.Value;
          if (networkObjRow.Type == VIObjectType.Network.ToString() && !Distributed)
          {
            // A missing property row gives -1; int.Parse throws a FormatException on a non-numeric
            // value.
            var vLanIDRow = DataSetUtils.GetObjectsPropertyRow(networkObjRow, VIPropType.VLanID);
            m_VLanID = vLanIDRow == null ? -1 : int.Parse(vLanIDRow.Value);
          }
          else
          {
            // Distributed port groups and any other network type get -1. Only distributed ones
            // also get a switch name, which then becomes part of Key.
            m_VLanID = -1;
            if (Distributed)
              m_SwitchName = GetDistributedSwitchName(networkObjRow);
          }
        }

        public bool IsVLanIDEquals(Network network)
        {
          // Compares raw VLAN IDs, so two networks that both lack a VLAN (-1) count as equal.
          return m_VLanID == network.m_VLanID;
        }

        public bool IsNameEquals(Network network)
        {
          // Serves as the FindAll predicate in AnalyzeNetworks to gather every unprocessed network
          // that shares a name.
          return m_Name == network.m_Name;
        }
        /// <summary>
        /// To sort networks by Hosts counts - using with Sort method
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
      public static int CompareHostCounts(Network x, Network y)
      {
        // Sorts ascending by host count. For counts 3 and 1, the one-host network sorts first, so
        // after sorting the last element is the most widely used network.
        if (x.m_Hosts.Count < y.m_Hosts.Count)
          return -1;
        else if (x.m_Hosts.Count == y.m_Hosts.Count)
          return 0;
        else
          return  1;
      }
    }

    /// <summary>
    /// Host row plus its analysis results: the networks it has, the valid networks it lacks, the
    /// clashing networks it carries and the VMs with no network.
    /// </summary>
    private class HostSystem
    {
      private DataSetVi.DataTableObjectsRow m_ObjectRow;

      public DataSetVi.DataTableObjectsRow ObjectRow
      {
        get { return m_ObjectRow; }
      }

      public string Key
      {
        get { return m_ObjectRow.Key; }
      }

      /// <summary>
      /// Keyed by Network.Key and filled by GetNetworksFromHost; AnalyzeHosts looks up both valid
      /// and invalid networks here.
      /// </summary>
      private Dictionary<string /* networkKey*/, Network> m_ExistingNetworks = new Dictionary<string, Network>();

      public Dictionary<string /* networkKey*/, Network> ExistingNetworks
      {
        get { return m_ExistingNetworks; }
      }

      /// <summary>
      /// Keyed by Network.Name. AnalyzeNetworks keeps one valid network per name, so the name
      /// identifies the missing network uniquely.
      /// </summary>
      private Dictionary<string /* networkKey */, Network> m_MissingNetworks = new Dictionary<string, Network>();

      public IEnumerable<Network> MissingNetworks
      {
        get { return m_MissingNetworks.Values; }
      }

      public bool IsMissingNetworkExists(Network missingNetwork)
      {
          // Looks up by name, matching how m_MissingNetworks is keyed.
          return m_MissingNetworks.ContainsKey(missingNetwork.Name);
      }

      public void AddMissingNetwork(Network missingNetwork)
      {
        // On one host a name can be missing or invalid, never both. AnalyzeHosts avoids this
        // exception by checking IsContainsInvalidNetwork first. Dictionary.Add would also throw on
        // a repeated name, which IsMissingNetworkExists guards against.
        if (m_InvalidNetworks.ContainsKey(missingNetwork.Name))
          throw new InvalidOperationException("Missing network can not be invalid. And can not have same name: " +
                                             missingNetwork.Name + " VLANID (missing): " +
                                             missingNetwork.VLanID.ToString() + " VLAND (invalid): " + 
                                             m_InvalidNetworks[missingNetwork.Name].VLanID.ToString()); 
        m_MissingNetworks.Add(missingNetwork.Name, missingNetwork);
      }

      /// <summary>
      /// Keyed by Network.Name; if a host carries two clashing networks with the same name, only
      /// the first one reaches this dictionary.
      /// </summary>
      private Dictionary<string /* networkKey */, Network> m_InvalidNetworks = new Dictionary<string, Network>();

      public IEnumerable<Network> InvalidNetworks
      {
        get { return m_InvalidNetworks.Values; }
      }

      public void AddInvalidNetwork(Network invalidNetwork)
      {
        if (m_MissingNetworks.ContainsKey(invalidNetwork.Name))
          throw new InvalidOperationException("Invalid network can not be missing. And can not have same name: " +
                                             invalidNetwork.Name + "VLAIN (invalid): " +
                                             invalidNetwork.VLanID.ToString() + " VLAID (missing): " +
                                             m_MissingNetworks[invalidNetwork.Name].VLanID.ToString());

        // Unlike AddMissingNetwork, a repeated name is silently ignored instead of throwing.
        if(!m_InvalidNetworks.ContainsKey(invalidNetwork.Name))
          m_InvalidNetworks.Add(invalidNetwork.Name, invalidNetwork);
      }

      public bool IsContainsInvalidNetwork(string name)
      {
          return m_InvalidNetworks.ContainsKey(name);
      }

      public bool IsValid
      {
        get
        {
          // A host is drawn in the invalid section when it lacks any valid network or carries any
          // clashing one.
          return m_MissingNetworks.Count == 0 && m_InvalidNetworks.Count == 0;
        }
      }

      /// <summary>
      /// VM rows found under the host's first Port child; GetNetworksFromHost fills this list.
      /// </summary>
      private List<DataSetVi.DataTableObjectsRow> m_DisconnectedVMs = new List<DataSetVi.DataTableObjectsRow>();

      public List<DataSetVi.DataTableObjectsRow> DisconnectedVMs
      {
        get { return m_DisconnectedVMs; }
      }

      public HostSystem(DataSetVi.DataTableObjectsRow hostRow)
      {
        m_ObjectRow = hostRow;
      }
    }

    /// <summary>
    /// Model for one cluster, or for the set of all standalone hosts. GetNetworksFromHost fills its
    /// hosts and networks. Analyze must then run before SetToReportPage, which throws when the
    /// analysis collections are still null.
    /// </summary>
    private class NetworkConfig
    {
        /// <summary>
        /// All distinct networks of the config keyed by Network.Key, including same-named ones that
        /// AnalyzeNetworks later splits into valid and invalid.
        /// </summary>
        Dictionary<string /* networkKey */, Network> m_Networks = new Dictionary<string, Network>();
        public Dictionary<string /* networkKey */, Network> Networks
        {
            get { return m_Networks; }
        }

        Dictionary<string /* hostSytemKey */, HostSystem> m_Hosts = new Dictionary<string,HostSystem>();
        public Dictionary<string /* hostSytemKey */, HostSystem> Hosts
        {
            get { return m_Hosts; }
        }

        /// <summary>
        /// Null for the standalone-hosts config; then no cluster shape is read or connected.
        /// </summary>
        private DataSetVi.DataTableObjectsRow m_Cluster;

        public DataSetVi.DataTableObjectsRow Cluster
        {
            get { return m_Cluster; }
            set { m_Cluster = value; }
        }

        public NetworkConfig()
        {
        }

        public NetworkConfig(DataSetVi.DataTableObjectsRow cluster)
        {
          m_Cluster = cluster;
        }

        /// <summary>
        /// These four collections stay null until Analyze creates them. SetToReportPage,
        /// AnalyzeVirtualMachines and AnalizeValidNetwork throw InvalidOperationException when the
        /// ones they need are missing.
        /// </summary>
        List<Network> m_ValidNetworks;
        List<Network> m_InvalidNetworks;
        Dictionary<string, VirtualMachine> m_VirtualMachines;
        Dictionary<string /* networks unique code */, VMsToNetworksRelations> m_VMsToNetworksRelations;

        public void Analyze()
        {
            m_ValidNetworks = new List<Network>();
            m_InvalidNetworks = new List<Network>();
            m_VirtualMachines = new Dictionary<string, VirtualMachine>();
            m_VMsToNetworksRelations = new Dictionary<string, VMsToNetworksRelations>();
            // Order matters: AnalyzeNetworks fills the valid and invalid lists and the VM map,
            // which AnalyzeHosts and AnalyzeVirtualMachines then read.
            AnalyzeNetworks();
            AnalyzeHosts();
            AnalyzeVirtualMachines();
        }

        private void AnalyzeVirtualMachines()
        {
            if (m_VMsToNetworksRelations == null)
                throw new InvalidOperationException("VMs To Networks dictionary is not initialized.");

            // Every VM here entered the map through a valid network, so its networks code is never
            // empty.
            foreach (VirtualMachine vm in m_VirtualMachines.Values)
            {
                string networksCode = vm.GetUniqueNetworksCode();
                VMsToNetworksRelations netToVMsConfig = null;
                // VMs with equal codes share one bucket; the first VM found creates the bucket and
                // supplies its network array.
                if(!m_VMsToNetworksRelations.TryGetValue(networksCode, out netToVMsConfig))
                {
                    netToVMsConfig = new VMsToNetworksRelations(vm);
                    m_VMsToNetworksRelations.Add(networksCode, netToVMsConfig);
                }
                else
                {
                   netToVMsConfig.VirtualMachines.Add(vm.ObjectRow.Key, vm);
                }
            }
        }

        public void SetToReportPage(ReportPage reportPage)
        {
          if (m_ValidNetworks == null || m_Hosts == null || m_VMsToNetworksRelations == null)
            throw new InvalidOperationException("Config is not analyzed");
          string clusterKey = null;
          // For a cluster, ReadVisioObject provides the key of the cluster shape on the page; for
          // standalone hosts clusterKey stays null.
          if(m_Cluster != null)
            clusterKey = DataSetUtils_Visio.ReadVisioObject(m_Cluster, reportPage);
          string hostConfigKey = ExportHostConfig(reportPage, clusterKey);
          // No hosts in this config: only an existing cluster is attached to the shared
          // empty-clusters node, and nothing else is drawn.
          if (hostConfigKey == null)
          {
            AttachEmptyCluster(clusterKey, reportPage);
            return;
          }

          // Draws the valid networks first, then the hosts with clashes or gaps, then the hosts
          // with unconnected VMs; each section hangs off the host config key.
          ExportValidNetworks(reportPage, clusterKey, hostConfigKey);
          ExportInvalidNetworks(reportPage, hostConfigKey, hostConfigKey);
          ExportDisconnectedVMs(reportPage, hostConfigKey);
        }

        private void AttachEmptyCluster(string clusterKey, ReportPage reportPage)
        {
          if (clusterKey == null)
            return;

          if (reportPage == null)
            throw new ArgumentNullException("reportPage");
          
          // Every config on the page shares the empty-clusters node, so it is added once; each
          // empty cluster then gets its own connector to it.
          if (!reportPage.IsContainsObjInfo("network-empty-clusters", "EmptyClustersConfig"))
          {
            VisioObjInfo emptyClusters = new VisioObjInfo("EmptyClustersConfig", "network-empty-clusters");
            emptyClusters.Caption = "Empty Clusters";
            reportPage.AddVisioObjectInfo(emptyClusters);
          }
          
          VisioConnectorInfo clusterToEmptyClusters = new VisioConnectorInfo("network-empty-clusters", clusterKey, "BlockConnector");
          reportPage.AddVisioConnector(clusterToEmptyClusters, false);
        }

        private void ExportDisconnectedVMs(ReportPage reportPage, string hostConfigKey)
        {
          // Created lazily, so the disconnected node appears only when some host actually has VMs
          // without a network.
          string disconnectedKey = null;
          // Host shapes get a "-disconnected" suffix because the same host row is already drawn in
          // the host config and may also be drawn in the invalid section.
          var creatorRules = new NetworkCreatorRules("disconnected", VIObjectType.HostSystem);
          foreach (var host in m_Hosts.Values)
          {
            if (host.DisconnectedVMs.Count == 0)
              continue;
            if (disconnectedKey == null)
            {
              // For example, host config key "NetworkConfig-X" gives
              // "NetworkConfig-X-NetworkDisconnected".
              disconnectedKey = hostConfigKey + "-NetworkDisconnected";
              VisioObjInfo disconnectedInfo = new VisioObjInfo("NetworkDisconnected", disconnectedKey);
              reportPage.AddVisioObjectInfo(disconnectedInfo);
              disconnectedInfo.Caption = "Disconnected VM(s)";
              VisioConnectorInfo hostConfigToDisconnected = new VisioConnectorInfo(hostConfigKey, disconnectedKey,
                                                                                  "NetworkDisconnectedHostSystem");
              reportPage.AddVisioConnector(hostConfigToDisconnected, false);
            }
            VisioObjInfo hostObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(host.ObjectRow, creatorRules);
            reportPage.AddVisioObjectInfo(hostObjInfo);

            VisioConnectorInfo disconnectedToHostInfo = new VisioConnectorInfo(disconnectedKey, hostObjInfo.Key, 
                                                      "HostSystemNetworkDisconnected");
            reportPage.AddVisioConnector(disconnectedToHostInfo, false);

            // One block per host groups its disconnected VMs, and each VM is shown with the
            // VirtualMachineNoNetwork type.
            string disconnectedVMBlockKey = "disconected-vm-block-" + hostObjInfo.Key;
            foreach (var vm in host.DisconnectedVMs)
            {
              VisioObjInfo vmInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(vm);
              vmInfo.Type = "VirtualMachineNoNetwork";
              reportPage.AddVisioObjectInfo(disconnectedVMBlockKey, vmInfo);
            }
            VisioConnectorInfo hostToBlock = new VisioConnectorInfo(hostObjInfo.Key, disconnectedVMBlockKey, "BlockConnector");
            reportPage.AddVisioConnector(hostToBlock, false);
          }
        }

        private void ExportInvalidNetworks(ReportPage reportPage, string clusterKey, string hostConfigKey)
        {
          string invalidConfigKey = null;
          // Hosts drawn here get an "-invalid" suffix so they don't collide with their shape in
          // the host config.
          var creatorRules = new NetworkCreatorRules("invalid", VIObjectType.HostSystem);
          foreach (var host in m_Hosts.Values)
          {
            if (!host.IsValid)
            {
              if (invalidConfigKey == null)
                invalidConfigKey = CreateInvalidConfig(reportPage, clusterKey, hostConfigKey);
              VisioObjInfo hostObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(host.ObjectRow, creatorRules);
              reportPage.AddVisioObjectInfo(hostObjInfo);

              VisioConnectorInfo invalidConfigToHostConn = new VisioConnectorInfo(invalidConfigKey, hostObjInfo.Key, "InvalidConfigHostSystem");
              reportPage.AddVisioConnector(invalidConfigToHostConn, false);

              // Networks under this host take the host shape key as suffix, so a clashing network
              // shared by several invalid hosts is drawn once per host.
              var netCreatorRules = new NetworkCreatorRules(hostObjInfo.Key, DataSetUtils_Visio.NetworkTypes);
              
              foreach (Network invNet in host.InvalidNetworks)
              {
                VisioObjInfo netObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(invNet.ObjectRow, netCreatorRules);
                // Highlights the caption from its VLANID text to the end before the shape is
                // added.
                HighlightVLANID(netObjInfo);
                reportPage.AddVisioObjectInfo(netObjInfo);
                invalidConfigToHostConn = new VisioConnectorInfo(hostObjInfo.Key, netObjInfo.Key, "HostSystemNetwork");
                reportPage.AddVisioConnector(invalidConfigToHostConn, false);

                // VMs of the clashing network are drawn under it; they are in no bucket because
                // only valid networks feed AnalizeValidNetwork.
                ExportVMsForInvalidNetwork(netObjInfo.Key, invNet.VMs.Values, reportPage);
              }

              // Missing networks share one block per host and get the MissingNetwork type; the
              // block connector is added only when the loop found at least one.
              string missingNetworkBlockKey = "miss-net-block-" + hostObjInfo.Key;
              bool missingNetworkExists = false;
              foreach (Network missNet in host.MissingNetworks)
              {
                missingNetworkExists = true;
                VisioObjInfo netObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(missNet.ObjectRow, netCreatorRules);
                netObjInfo.Type = "MissingNetwork";
                reportPage.AddVisioObjectInfo(missingNetworkBlockKey, netObjInfo);
              }
              if (missingNetworkExists)
              {
                invalidConfigToHostConn = new VisioConnectorInfo(hostObjInfo.Key, missingNetworkBlockKey, "BlockConnector");
                reportPage.AddVisioConnector(invalidConfigToHostConn, false);
              }
            }
          }
        }
        private void HighlightVLANID(VisioObjInfo netObjInfo)
        {
          TextHighlight highlight = new TextHighlight();
          // CharBegin is the position of the first "VLANID" and CharEnd the caption length. For
          // the caption "Prod VLANID 20", the highlight starts at 5 and ends at 14.
          highlight.CharBegin = netObjInfo.Caption.IndexOf("VLANID");
          highlight.CharEnd = netObjInfo.Caption.Length;
          highlight.HighlightColor = VisDefaultColors.visRed;
          highlight.HighlightTextStyle = VisTextStyle.visBold;
          netObjInfo.CaptionHighlights.Add(highlight);
        }

        private void ExportVMsForInvalidNetwork(string networkKey, ICollection<DataSetVi.DataTableObjectsRow> vms, ReportPage reportPage)
        {
          // VM shapes take the network shape key as suffix, since the same VM may also be drawn in
          // a valid bucket or under another clashing network.
          NetworkCreatorRules creatorRules = new NetworkCreatorRules(networkKey, VIObjectType.VirtualMachine);
          ExportVMs(creatorRules, vms, networkKey, reportPage);
        }

        private static string CreateInvalidConfig(ReportPage reportPage, string clusterKey, string hostConfigKey)
        {
          // One Invalid Config node per config, told apart from other clusters' nodes by the
          // cluster key.
          string invalidConfigKey = "InvalidConfig-" + Utils.StrToNotNullStr(clusterKey);
          VisioObjInfo invConfigObjInfo = new VisioObjInfo("Invalid Config", invalidConfigKey);
          reportPage.AddVisioObjectInfo(invConfigObjInfo);
          
          VisioConnectorInfo hostCongiToInvalidConfigConn = new VisioConnectorInfo(hostConfigKey, invalidConfigKey,
                                                                                  "HostSystemInvalidConfig");
          reportPage.AddVisioConnector(hostCongiToInvalidConfigConn, false);
          return invalidConfigKey;
        }

        private void ExportValidNetworks(ReportPage reportPage, string clusterKey, string hostConfigKey)
        {
          // Three anchor keys per config, kept distinct between clusters by the cluster key.
          string multipleNetworksKey = "MultipleNetworks-" + Utils.StrToNotNullStr(clusterKey);
          string singleNetworkKey = "SingleNetwork-" + Utils.StrToNotNullStr(clusterKey);
          string emptyNetworsKey = "EmptyNetworks-" + Utils.StrToNotNullStr(clusterKey);

          CreateValidNetworkConfigs(reportPage, hostConfigKey, multipleNetworksKey, singleNetworkKey, emptyNetworsKey);

          // Working copy: each network drawn in a bucket is removed, so what remains are networks
          // with no VMs, which go to the empty block.
          List<Network> uneprocessedValidNetworks = new List<Network>(m_ValidNetworks);
          foreach (VMsToNetworksRelations netToVMsConfig in m_VMsToNetworksRelations.Values)
          {
            string netToVMsConfigID = netToVMsConfig.ID.ToString();
            // Network shapes take the bucket ID as suffix, so a network shared by several buckets
            // is drawn once per bucket; bucket 3 turns a network key K into K-3.
            NetworkCreatorRules creatorRales = new NetworkCreatorRules(netToVMsConfigID, DataSetUtils_Visio.NetworkTypes);

            // More than one network: the network shapes form a square group linked from the
            // multiple-networks node, and the VM block hangs from the group.
            if (netToVMsConfig.Networks.Length > 1)
            {
              string networkGroupKey = "NetworkGroup-" + netToVMsConfigID;
              VisioGroupInfo networkGroupInfo = new VisioGroupInfo(VisioGroupInfo.GroupType.Square,
                                                                  networkGroupKey);
              foreach (Network net in netToVMsConfig.Networks)
              {
                // Remove simply returns false when an earlier bucket already removed this network.
                uneprocessedValidNetworks.Remove(net);
                VisioObjInfo netObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(net.ObjectRow, creatorRales);
                reportPage.AddVisioObjectInfo(netObjInfo);
                networkGroupInfo.SubObjectsKeys.Add(netObjInfo.Key);
              }
              reportPage.AddVisioGroup(networkGroupInfo);
              VisioConnectorInfo MultipleConfigToNetGroupInfo = new VisioConnectorInfo(multipleNetworksKey, networkGroupKey,
                                                                                      "ConfigNetwork");
              reportPage.AddVisioConnector(MultipleConfigToNetGroupInfo, false);

              // VMs use no creator rules: each VM sits in exactly one bucket, so its shape is
              // drawn only once here.
              ExportVMs(netToVMsConfig.VirtualMachines.Values, networkGroupKey, reportPage);
            }
            else if(netToVMsConfig.Networks.Length == 1)
            {// parent key is not group
              var net = netToVMsConfig.GetFirstNetwork();
              if (net == null)
                throw new InvalidOperationException("Can not get network from netToVMsConfig");
              uneprocessedValidNetworks.Remove(net);
              VisioObjInfo netObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(net.ObjectRow, creatorRales);
              reportPage.AddVisioObjectInfo(netObjInfo);
              VisioConnectorInfo singleConfigToNetInfo = new VisioConnectorInfo(singleNetworkKey, netObjInfo.Key, "ConfigNetwork");
              reportPage.AddVisioConnector(singleConfigToNetInfo, false);

              ExportVMs(netToVMsConfig.VirtualMachines.Values, netObjInfo.Key, reportPage);
            }
          }

          // Networks left over had no VMs in any bucket; they go into one block under the
          // empty-networks node.
          if (uneprocessedValidNetworks != null && uneprocessedValidNetworks.Count > 0)
          {
            string emptyNetworkBlockKey = "empty-net-block-" + emptyNetworsKey;
            foreach (Network net in uneprocessedValidNetworks)
            {
              // No creator rules, so these network shapes keep their plain keys.
              VisioObjInfo netObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(net.ObjectRow);
              reportPage.AddVisioObjectInfo(emptyNetworkBlockKey, netObjInfo);
            }
            VisioConnectorInfo emptyConfigToBlock = new VisioConnectorInfo(emptyNetworsKey, emptyNetworkBlockKey, "BlockConnector");
            reportPage.AddVisioConnector(emptyConfigToBlock, false);
          }
        }

        private void ExportVMs(IEnumerable<VirtualMachine> virtualMachines, string parentKey, ReportPage reportPage)
        {
          // Unwraps the VirtualMachine objects to rows and delegates with no creator rules.
          List<DataSetVi.DataTableObjectsRow> vms = new List<DataSetVi.DataTableObjectsRow>();
          foreach (VirtualMachine vm in virtualMachines)
            vms.Add(vm.ObjectRow);
          ExportVMs(null, vms, parentKey, reportPage);
        }

        private void ExportVMs(NetworkCreatorRules creatorRules, ICollection<DataSetVi.DataTableObjectsRow> virtualMachines, string parentKey, ReportPage reportPage)
        {
          // A null or empty list adds nothing, not even the block connector.
          if (virtualMachines == null || virtualMachines.Count == 0)
            return;
          // All VMs go into one block keyed from the parent and joined to it by a single
          // BlockConnector.
          string vmBlockKey = "vm-block-" + parentKey;
          foreach (DataSetVi.DataTableObjectsRow vm in virtualMachines)
          {
            var vmObjInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(vm, creatorRules);
            reportPage.AddVisioObjectInfo(vmBlockKey, vmObjInfo);
          }
          VisioConnectorInfo parentToBlock = new VisioConnectorInfo(parentKey, vmBlockKey, "BlockConnector");
          reportPage.AddVisioConnector(parentToBlock, false);
        }

        private static void CreateValidNetworkConfigs(ReportPage reportPage, string hostConfigKey, string multipleNetworksKey, string singleNetworkKey, string emptyNetworksKey)
        {
          // All three config nodes and their connectors are created even when a category ends up
          // with nothing attached.
          VisioObjInfo netConfigMulObjInfo = new VisioObjInfo("ManyNetworksConfig", multipleNetworksKey);
          reportPage.AddVisioObjectInfo(netConfigMulObjInfo);
          
          VisioConnectorInfo hostCongiToNetConfigInfo = new VisioConnectorInfo(hostConfigKey, multipleNetworksKey,
                                                                              "HostSystmeConfig");
          reportPage.AddVisioConnector(hostCongiToNetConfigInfo, false);

          VisioObjInfo netConfigSingObjInfo = new VisioObjInfo("OneNetworkConfig", singleNetworkKey);
          reportPage.AddVisioObjectInfo(netConfigSingObjInfo);
          hostCongiToNetConfigInfo = new VisioConnectorInfo(hostConfigKey, singleNetworkKey,
                                                            "HostSystmeConfig");
          reportPage.AddVisioConnector(hostCongiToNetConfigInfo, false);

          VisioObjInfo netConfigObjInfo = new VisioObjInfo("EmptyNetworksConfig", emptyNetworksKey);
          reportPage.AddVisioObjectInfo(netConfigObjInfo);
          hostCongiToNetConfigInfo = new VisioConnectorInfo(hostConfigKey, emptyNetworksKey,
                                                            "HostSystmeConfig");
          reportPage.AddVisioConnector(hostCongiToNetConfigInfo, false);
        }

        private string ExportHostConfig(ReportPage reportPage, string clusterKey)
        {
          // The group key includes the cluster key, so each cluster's host group is distinct.
          string networkConfigKey = "NetworkConfig-" + Utils.StrToNotNullStr(clusterKey);
          VisioGroupInfo hostSystemGroup = new VisioGroupInfo(VisioGroupInfo.GroupType.Square, networkConfigKey);

          foreach (HostSystem host in m_Hosts.Values)
          {
            // ReadVisioObject returns the key of the host shape, which becomes a group member.
            string hostObjInfo = DataSetUtils_Visio.ReadVisioObject(host.ObjectRow, reportPage);
            hostSystemGroup.SubObjectsKeys.Add(hostObjInfo);
          }
          string hostConfigKey = networkConfigKey;
          // One host: the host shape itself is the anchor and no group is added. Several hosts:
          // the square group is the anchor. None: null tells SetToReportPage to treat the cluster
          // as empty.
          if (hostSystemGroup.SubObjectsKeys.Count == 1)
          {//export single host to cluster
            hostConfigKey = hostSystemGroup.SubObjectsKeys[0];
          }
          else if (hostSystemGroup.SubObjectsKeys.Count > 1)
          {//export multiple host to group and group to cluster
            reportPage.AddVisioGroup(hostSystemGroup);
          }
          else
            return null;

          // Standalone hosts have no cluster, so nothing links to their host config.
          if (clusterKey != null)
          {
            VisioConnectorInfo clusterConn = new VisioConnectorInfo(clusterKey, hostConfigKey,
                                                                    "ClusterComputeResourceHostSystem");
            reportPage.AddVisioConnector(clusterConn, false);
          }

          return hostConfigKey;
        }

        private void AnalyzeHosts()
        {
            // Invalid networks are checked before valid ones. A host carrying a clashing variant
            // of a name then records it as invalid and is not also marked missing, which
            // AddMissingNetwork would refuse.
            foreach (HostSystem host in m_Hosts.Values)
            {
                foreach (Network network in m_InvalidNetworks)
                {
                    Network netFromHost = null;
                    // Looks up by Key, so only the exact clashing variant counts, not another
                    // network with the same name.
                    if (host.ExistingNetworks.TryGetValue(network.Key, out netFromHost))
                    {
                        host.AddInvalidNetwork(netFromHost);
                    }
                }
                foreach (Network network in m_ValidNetworks)
                {
                    // Example: valid "Prod" VLAN 10 is on hosts A and B, and invalid "Prod" VLAN
                    // 20 is on C. C records Prod 20 as invalid and skips Prod 10, while a host D
                    // with neither records Prod 10 as missing.
                    if (!host.ExistingNetworks.ContainsKey(network.Key) &&
                        !host.IsContainsInvalidNetwork(network.Name) &&
                        !host.IsMissingNetworkExists(network))
                    {
                        host.AddMissingNetwork(network);
                    }
                }
            }
        }
        /// <summary>
        /// Creates valid and invalid analize of networks
        /// </summary>
        private void AnalyzeNetworks()
        {
            // Takes networks name by name until every one is classified as valid or invalid.
            List<Network> uneprocessedList = new List<Network>(m_Networks.Values);
            while (uneprocessedList.Count > 0)
            {
                Network checkNetwork = uneprocessedList[0];
                // The result always includes checkNetwork itself.
                List<Network> sameNetList = uneprocessedList.FindAll(checkNetwork.IsNameEquals);
                if (sameNetList.Count == 0)
                  throw new InvalidOperationException("Can not find networks with name: " + checkNetwork.Name);
                // Name clash: after sorting by host count, all but the last become invalid. "Prod"
                // on 3 hosts and "Prod" on 1 host leaves the 3-host one valid.
                if (sameNetList.Count > 1)
                {
                    sameNetList.Sort(Network.CompareHostCounts);
                    var invalidRange = sameNetList.GetRange(0, sameNetList.Count - 1);
                    m_InvalidNetworks.AddRange(invalidRange);
                    uneprocessedList.RemoveAll(net => { return invalidRange.Contains(net); });
                }
                // With no clash this is checkNetwork itself; with a clash it is the network found
                // on the most hosts.
                var validNet = sameNetList[sameNetList.Count - 1];
                AnalizeValidNetwork(validNet);
                m_ValidNetworks.Add(validNet);
                uneprocessedList.Remove(validNet);
            }
        }

        private void AnalizeValidNetwork(Network validNet)
        {
          // Needs Analyze to have created the VM map before AnalyzeNetworks runs.
          if (m_VirtualMachines == null)
            throw new InvalidOperationException("Virtual Machines dictionary is not initialized.");

          // Builds the VM side of the many-to-many link: each VM of a valid network gets that
          // network in its own Networks dictionary.
          foreach (var vm in validNet.VMs.Values)
          {
            VirtualMachine virtualMachine = null;
            if (!m_VirtualMachines.TryGetValue(vm.Key, out virtualMachine))
            {
              virtualMachine = new VirtualMachine(vm);
              m_VirtualMachines.Add(vm.Key, virtualMachine);
            }
            virtualMachine.Networks.Add(validNet.Key, validNet);
          }
        }
    }

    /// <summary>
    /// Creator rules that append "-postfix" to the key of any shape whose Type is in the given
    /// list, so one data row can be drawn as several shapes on one page.
    /// </summary>
    private class NetworkCreatorRules : DataSetUtils_Visio.IVisioObjCreatorRules
    {
      string m_PostfixForDuplicating;
      List<string> m_TypesToDuplicating;

      public NetworkCreatorRules(string postfixForDuplicating, IEnumerable<VIObjectType> typesToDuplicating)
      {
        m_PostfixForDuplicating = postfixForDuplicating;
        m_TypesToDuplicating = new List<string>();
        foreach (VIObjectType type in typesToDuplicating)
          m_TypesToDuplicating.Add(type.ToString());
      }

      public NetworkCreatorRules(string postfixForDuplicating, VIObjectType typeToDuplicating):
          this(postfixForDuplicating, new VIObjectType[] {typeToDuplicating})
          { }

        #region IVisioObjCreatorRules Members

      public void CustomAction(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow)
      {
        // Matches against the VIObjectType names stored by the constructor; the postfix "invalid"
        // turns a host key H into H-invalid.
        if (m_TypesToDuplicating.Contains(visObjInfo.Type))
          visObjInfo.Key += "-" + m_PostfixForDuplicating;
      }

      public DataSetUtils_Visio.VisObjInfoCustomAction[] CustomActions
      {
        // Returns a new one-element array on each read, holding only CustomAction.
        get { return new DataSetUtils_Visio.VisObjInfoCustomAction[] { CustomAction }; }
      }

      public DataSetUtils_Visio.VisObjInfoCreatePredicate[] CreatePredicates
      {
        get { return new DataSetUtils_Visio.VisObjInfoCreatePredicate[] { }; }
      }

      #endregion
    }
    #region IReportCreator Members

        public override bool IsFree { get { return false; } }

    public NetworkReport(DataSetSource source, string reportName, string fileName) :
      base(source, reportName, fileName)
    {
    }

    /// <summary>
    /// Builds every config, then draws them all on one page, with the clusters first and the
    /// standalone-host config last.
    /// </summary>
    protected override void Create(DataSetSource source, VisioDocument document)
    {
      HostsAndClusters hostsAndClusters = HostsAndClusters.Retrieve(source.ViPart);

      List<NetworkConfig> configList = new List<NetworkConfig>();
      
       foreach (VITreeNode clusterNode in hostsAndClusters.Clusters)
       {
         // Each cluster's member hosts feed one config, so name clashes are judged only within
         // that cluster.
         NetworkConfig config = new NetworkConfig(clusterNode.ViObject);
         foreach (var hostObjRow in clusterNode.Members)
           GetNetworksFromHost(config, hostObjRow);
         configList.Add(config);
       }
      
      // All standalone hosts share this config, so their networks are compared as if they formed
      // one cluster.
      NetworkConfig singleHostsConfig = new NetworkConfig();
      bool singleHostsExist = false;
      foreach (var singleHost in hostsAndClusters.SingleHosts)
      {
        singleHostsExist = true;
        foreach (var host in singleHost.Members)
          GetNetworksFromHost(singleHostsConfig, host);
      }
      // Added once when there is at least one standalone host entry.
      if (singleHostsExist)
        configList.Add(singleHostsConfig);
      // No clusters and no standalone hosts: a single unavailable page replaces the report.
      if (configList.Count == 0)
      {
        ReportPage noDataPage = CreateUnavailablePage("Network Report", "No data available");
        document.Pages.Add(noDataPage);
        return;
      }
      
      var networkReportPage = CreateEmptyPage("EvteTo Network", "compact_tree", LegendFileName);
      foreach (NetworkConfig config in configList)
      {
          // Analyze must come before SetToReportPage, which throws otherwise.
          config.Analyze();
          config.SetToReportPage(networkReportPage);
      }
      document.Pages.Add(networkReportPage);
    }

    private static void AddVirtualMachines(Network net, IEnumerable<DataSetVi.DataTableObjectsRow> vms)
    {
        // Skips VM keys already recorded, so merging one network from several hosts keeps each VM
        // once.
        foreach(var vm in vms)
          if (!net.VMs.ContainsKey(vm.Key))
              net.VMs.Add(vm.Key, vm);
    }
    private static void GetNetworksFromHost(NetworkConfig networkConfig, DataSetVi.DataTableObjectsRow esx)
    {
      HostSystem host = new HostSystem(esx);
      // Dictionary.Add throws if the same host key is fed to one config twice.
      networkConfig.Hosts.Add(esx.Key, host);
      var nets = DataSetUtils.GetChildObjects(esx, DataSetUtils_Visio.NetworkTypes);
      foreach (var netObj in nets)
      {
        var virtualMachines = DataSetUtils.GetChildObjects(netObj, VIObjectType.VirtualMachine.ToString());
        // A Network is built for every row but dropped in favour of the instance already stored
        // under the same Key, so one object collects VMs and hosts from all hosts of the config.
        Network currentNet = new Network(netObj);
        if (networkConfig.Networks.ContainsKey(currentNet.Key))
          currentNet = networkConfig.Networks[currentNet.Key];
        else
          networkConfig.Networks.Add(currentNet.Key, currentNet);
        AddVirtualMachines(currentNet, virtualMachines);
        // Links both ways: the network learns its host, which feeds the host counts, and the host
        // records the network, which AnalyzeHosts reads.
        currentNet.Hosts.Add(esx.Key, host);
        host.ExistingNetworks.Add(currentNet.Key, currentNet);
      }
      // Only the first Port child is read; the VMs found under it become the host's disconnected
      // VMs.
      var portsList = DataSetUtils.GetChildObjects(esx, VIObjectType.Port.ToString());
      if (portsList.Count > 0)
      {
        var VMsWithoutNetworks = DataSetUtils.GetChildObjects(portsList[0], VIObjectType.VirtualMachine.ToString());
        host.DisconnectedVMs.AddRange(VMsWithoutNetworks);
      }
    }
    #endregion
  }
}
