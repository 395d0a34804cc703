/*
 * Builds one Visio page that shows a Hyper-V inventory read from a DataSetVi: SCVMM servers, a
 * tree of host groups, failover clusters with their hosts, and, when the reports config enables
 * it, each host's VMs. The retriever classes collect object rows by type, and they collect
 * connector rows by a type name made of the parent type name followed by the child type name.
 * HostsConfig and HostsVMsConfig nest hosts under clusters and VMs under hosts, and
 * HostGroupConfig turns host-group links into a rooted tree with depth levels. Create places the
 * shapes first; the cluster, host and host-group trees add their own parent-to-child connectors as
 * they are placed. It then adds the cross links from RetriveRelations: host group to cluster or
 * lone host, SCVMM to root host group, and SCVMM to objects with no host group.
 */
using DataSets;
using System;
using System.Collections.Generic;
using Utilities;


namespace VisioReport
{
   /// <summary>
   /// Report whose Create override adds exactly one page to the document: the topology page when
   /// data exists, or an unavailable page when the retriever reports IsEmpty.
   /// </summary>
   class HyperV_Configuration : VisioReport<DataSetVi>
   {
      public override Boolean IsFree { get { return true; /* Raw data report */ } }

      private const String PAGE_NAME = "Hyper-V Configuration";
      /// <summary>
      /// Passed to CreateEmptyPage as the legend image name of the topology page.
      /// </summary>
      public const String LegendFileName = "Hyper-V-Configuration.jpg";

      public HyperV_Configuration(DataSetVi source, String reportName, String fileName) : base(source, reportName, fileName) { }

      protected override void Create(DataSetVi source, VisioDocument document)
      {
         // The objects retriever also loads HV_VirtualMachine rows, which HostsVMsConfig.Create
         // needs to attach VMs to hosts.
         var hyperV = HyperV_ObjectsRetriever.Retrieve(source);
         ReportPage rp;
         if (hyperV.IsEmpty)
         {
            rp = CreateUnavailablePage(PAGE_NAME, "No Data Available");
         }
         else
         {
            // HostGroups is never null: it yields an empty array when no host-group rows exist, so
            // HostGroupConfig.Create can enumerate it without a check.
            var hostsCfg = HostsVMsConfig.Create(hyperV, source);
            var hostGroupCfg = HostGroupConfig.Create(source, hyperV.HostGroups);
            // Relations are computed only after both configs exist, because they rely on the
            // host-group levels and on the split between clustered and lone hosts.
            var connectors = RetriveRelations(hyperV, hostsCfg, hostGroupCfg);

            rp = CreateEmptyPage(PAGE_NAME, "compact_tree", LegendFileName);
            SetSCVMMsToReportPage(hyperV, rp);
            // The null parent means clusters and lone hosts get no incoming connector here; their
            // links to host groups or SCVMM servers come from the connectors list added below.
            hostsCfg.SetToReportPage(null, rp);
            hostGroupCfg.SetToReportPage(rp);
            // Cross links are added last, after every shape they refer to has been placed on the
            // page.
            SetConnectorsToPage(connectors, rp);
         }
         document.Pages.Add(rp);
      }

      /// <summary>
      /// Combines three connector sets: host group to cluster or lone host (the deepest matching
      /// group), SCVMM server to root host group, and SCVMM server to clusters or lone hosts that
      /// have no host-group parent. The links from host group to host group and from cluster to
      /// host are not included, because the tree classes add those while placing shapes.
      /// </summary>
      public static List<VisioConnectorInfo> RetriveRelations(HyperV_InfrastructureRetriever hyperV, HostsConfig hostsCfg, HostGroupConfig hostGroupCfg)
      {
         var connectors = new List<VisioConnectorInfo>();
         var hg_to_h_rels = new HostGroup_to_Hosts_Relations(hostGroupCfg);
         // Retrieve fills both Connectors and ObjectsWithoutFolder, so it must run before either
         // is read below.
         hg_to_h_rels.Retrieve(hostsCfg);
         connectors.AddRange(hg_to_h_rels.Connectors);
         connectors.AddRange(SCVMM_to_HostGroup_Relations.Retrieve(hyperV.SCVMMServers, hostGroupCfg));
         connectors.AddRange(RetriveRelationsForObjectsWithoutFolders(hg_to_h_rels));
         return connectors;
      }
      private static void SetConnectorsToPage(IEnumerable<VisioConnectorInfo> connectors, ReportPage repPage)
      {
         foreach (var conn in connectors)
         {
            repPage.AddVisioConnector(conn, false);
         }
      }

      /// <summary>
      /// Adds one shape per SCVMM row and returns the shapes by row key. When there are no SCVMM
      /// rows, SCVMMServers is null and an empty dictionary is returned. A duplicate row key makes
      /// Dictionary.Add throw.
      /// </summary>
      public static Dictionary<string, VisioObjInfo> SetSCVMMsToReportPage(HyperV_InfrastructureRetriever hyperV, ReportPage repPage)
      {
         var result = new Dictionary<string, VisioObjInfo>();
         if (hyperV.SCVMMServers == null)
         {
            return result;
         }
         foreach (var row in hyperV.SCVMMServers)
         {
            var objInfo = DataSetUtils_Visio.ReadVisioObject(row);
            repPage.AddVisioObjectInfo(objInfo);
            result.Add(row.Key, objInfo);
         }
         return result;
      }

      /// <summary>
      /// For each cluster or lone host that has no host-group parent, links it to an SCVMM server
      /// parent if one exists. Objects with neither kind of parent get no connector.
      /// </summary>
      private static List<VisioConnectorInfo> RetriveRelationsForObjectsWithoutFolders(HostGroup_to_Hosts_Relations hg_to_h_rels)
      {
         var connectors = new List<VisioConnectorInfo>();
         foreach (var obj_without_folder in hg_to_h_rels.ObjectsWithoutFolder)
         {
            var filter = VIObjectType.SCVMMServer.ToString();
            var folders = DataSetUtils.GetParentObjects(obj_without_folder, filter);
            // Only the first SCVMM parent is used. The connector type joins the two type names,
            // for example "SCVMMServer" and "HV_Host" give "SCVMMServerHV_Host".
            if (folders.Count > 0)
            {
               // Case: object doesn't have a parent host group
               var parentDtaRow = folders[0];
               var conn = new VisioConnectorInfo(parentDtaRow.Key, obj_without_folder.Key, parentDtaRow.Type + obj_without_folder.Type);
               connectors.Add(conn);
            }
         }
         return connectors;
      }

      // Hyper-V Topology
      public class HyperV_InfrastructureRetriever : DSObjectsRetriever
      {
         /// <summary>
         /// The four object types loaded by doRetrieve into m_ObjectsByTypes, keyed by the enum
         /// name from ToString.
         /// </summary>
         protected override IEnumerable<String> TypesToRetrieve
         {
            get
            {
               return new string[] { VIObjectType.SCVMMServer.ToString(),VIObjectType.HV_HostGroup.ToString(),
                  VIObjectType.HV_FailoverCluster.ToString(), VIObjectType.HV_Host.ToString() };
            }
         }

         /// <summary>
         /// Returns null when no SCVMM rows were loaded. Callers check for null, unlike HostGroups,
         /// which returns an empty array.
         /// </summary>
         public IEnumerable<DataSetVi.DataTableObjectsRow> SCVMMServers
         {
            get
            {
               VIObjects objsByType;
               m_ObjectsByTypes.TryGetValue(VIObjectType.SCVMMServer.ToString(), out objsByType);
               if (objsByType == null) { return null; }
               return objsByType.Objects;
            }
         }
         public IEnumerable<DataSetVi.DataTableObjectsRow> HostGroups
         {
            get
            {
               VIObjects objsByType;
               m_ObjectsByTypes.TryGetValue(VIObjectType.HV_HostGroup.ToString(), out objsByType);
               if (objsByType == null) { return new DataSetVi.DataTableObjectsRow[] { }; }
               return objsByType.Objects;
            }
         }
         public IEnumerable<DataSetVi.DataTableObjectsRow> Clusters
         {
            get
            {
               VIObjects objsByType;
               m_ObjectsByTypes.TryGetValue(VIObjectType.HV_FailoverCluster.ToString(), out objsByType);
               if (objsByType == null) { return null; }
               return objsByType.Objects;
            }
         }
         public IEnumerable<DataSetVi.DataTableObjectsRow> Hosts
         {
            get
            {
               VIObjects objsByType;
               m_ObjectsByTypes.TryGetValue(VIObjectType.HV_Host.ToString(), out objsByType);
               if (objsByType == null) { return null; }
               return objsByType.Objects;
            }
         }

         /// <summary>
         /// Hides the base doRetrieve with a private wrapper. The static Retrieve below is the way
         /// the load is started.
         /// </summary>
         private new void doRetrieve(DataSetVi dsVi) { base.doRetrieve(dsVi); }

         /// <summary>
         /// Creates a retriever and loads the rows of the types in TypesToRetrieve in one step.
         /// Because TypesToRetrieve is virtual, the load uses the override of the runtime type.
         /// </summary>
         public new static HyperV_InfrastructureRetriever Retrieve(DataSetVi dsVi)
         {
            var result = new HyperV_InfrastructureRetriever();
            result.doRetrieve(dsVi);
            return result;
         }
      }

      /// <summary>
      /// Same as the infrastructure retriever, with Hyper-V VM rows added through the extended
      /// TypesToRetrieve and exposed as VMs.
      /// </summary>
      private class HyperV_ObjectsRetriever : HyperV_InfrastructureRetriever
      {
         protected override IEnumerable<String> TypesToRetrieve
         {
            get
            {
               // Starts from the base list of four types and appends the VM type, so this
               // retriever loads five types.
               var res = new List<String>(base.TypesToRetrieve);
               res.Add(VIObjectType.HV_VirtualMachine.ToString());
               return res;
            }
         }
         public IEnumerable<DataSetVi.DataTableObjectsRow> VMs
         {
            get
            {
               VIObjects objsByType;
               m_ObjectsByTypes.TryGetValue(VIObjectType.HV_VirtualMachine.ToString(), out objsByType);
               if (objsByType == null) { return null; }
               return objsByType.Objects;
            }
         }

         private new void doRetrieve(DataSetVi dsVi) { base.doRetrieve(dsVi); }

         /// <summary>
         /// Retrieve with the VM type included; its result can be passed to HostsVMsConfig.Create.
         /// </summary>
         public new static HyperV_ObjectsRetriever Retrieve(DataSetVi dsVi)
         {
            var result = new HyperV_ObjectsRetriever();
            result.doRetrieve(dsVi);
            return result;
         }
      }

      /// <summary>
      /// Wraps one host row and the VM rows attached to it by HostsVMsConfig.WorkUpVMs.
      /// </summary>
      public class HV_Host
      {
         private DataSetVi.DataTableObjectsRow m_HostRow;
         public DataSetVi.DataTableObjectsRow HostRow { get { return m_HostRow; } }

         /// <summary>
         /// Keyed by VM row key, so AddVM throws ArgumentException when the same VM is added twice.
         /// </summary>
         private Dictionary<String, DataSetVi.DataTableObjectsRow> m_VMs = new Dictionary<String, DataSetVi.DataTableObjectsRow>();

         public HV_Host(DataSetVi.DataTableObjectsRow hostRow)
         {
            this.m_HostRow = hostRow;
         }

         public void AddVM(DataSetVi.DataTableObjectsRow vm) { m_VMs.Add(vm.Key, vm); }

         public int VMsCount { get { return m_VMs.Count; } }
         public IEnumerable<DataSetVi.DataTableObjectsRow> VMs { get { return m_VMs.Values; } }

         public string Key { get { return m_HostRow.Key; } }

         /// <summary>
         /// Places the host shape, links it to the given parent if there is one, and, when ShowVMs
         /// is on, places its VMs inside a background block. Returns every placed shape by row key
         /// so that callers can merge results.
         /// </summary>
         public Dictionary<String, VisioObjInfo> SetToReportPage(VisioObjInfo parent, ReportPage page)
         {
            var res = new Dictionary<String, VisioObjInfo>();

            // Host
            var parentObjInfo = DataSetUtils_Visio.ReadVisioObject(m_HostRow);
            page.AddVisioObjectInfo(parentObjInfo);
            res.Add(m_HostRow.Key, parentObjInfo);

            // Connection Host to Cluster
            if (parent != null)
            {
               // The connector type joins the parent and host type names. Under a cluster,
               // "HV_FailoverCluster" and "HV_Host" give "HV_FailoverClusterHV_Host".
               var connInfo = new VisioConnectorInfo(parent.Key, parentObjInfo.Key, parent.Type + parentObjInfo.Type);
               page.AddVisioConnector(connInfo, false);
            }

            // VMs
            if (Shared.Instance.ReportsConfig.ShowVMs)
            {
               // Each host gets its own block id. For host key "H1" the id is "block-H1", so the
               // VM shapes of different hosts land in different blocks.
               String vmBackgroundId = "block-" + parentObjInfo.Key;

               var rules = new DataSetUtils_Visio.HVInfrastructureCreatorRules();

               foreach (var vm in m_VMs.Values)
               {
                  var vmObjInfo = DataSetUtils_Visio.ReadVisioObject(vm, rules);
                  // VMs are added under the block id rather than directly to the page. The VM
                  // rules object is shared by all VMs of this host.
                  page.AddVisioObjectInfo(vmBackgroundId, vmObjInfo);
                  res.Add(vm.Key, vmObjInfo);
               }
               // The block connector links the host shape to its VM block. It is added even when
               // the host has no VMs.
               var blockBackgroungConn = new VisioConnectorInfo(parentObjInfo.Key, vmBackgroundId, "BlockConnector");
               page.AddVisioConnector(blockBackgroungConn, false);
            }

            return res;
         }
      }

      /// <summary>
      /// Wraps one failover cluster row and the hosts assigned to it by HostsConfig.WorkUpHosts.
      /// AddHost throws when a host key is added twice.
      /// </summary>
      public class HV_Cluster
      {
         private DataSetVi.DataTableObjectsRow m_ClusterRow;
         public DataSetVi.DataTableObjectsRow ClusterRow { get { return m_ClusterRow; } }

         private Dictionary<String, HV_Host> m_Hosts = new Dictionary<String, HV_Host>();

         public HV_Cluster(DataSetVi.DataTableObjectsRow clusterRow)
         {
            this.m_ClusterRow = clusterRow;
         }

         public void AddHost(HV_Host host) { m_Hosts.Add(host.Key, host); }

         public int HostsCount { get { return m_Hosts.Count; } }
         public IEnumerable<HV_Host> Hosts { get { return m_Hosts.Values; } }

         public string Key { get { return m_ClusterRow.Key; } }
         public string Type { get { return m_ClusterRow.Type; } }


         /// <summary>
         /// Places the cluster shape, links it to the optional parent, then places each host with
         /// the cluster shape as the parent. Returns the merged shape dictionary of the cluster,
         /// its hosts and their VMs.
         /// </summary>
         public Dictionary<String, VisioObjInfo> SetToReportPage(VisioObjInfo parent, ReportPage page)
         {
            var res = new Dictionary<String, VisioObjInfo>();

            // Cluster
            var parentObjInfo = DataSetUtils_Visio.ReadVisioObject(m_ClusterRow);
            page.AddVisioObjectInfo(parentObjInfo);
            res.Add(m_ClusterRow.Key, parentObjInfo);

            // Connection parent to Cluster
            if (parent != null)
            {
               var connInfo = new VisioConnectorInfo(parent.Key, parentObjInfo.Key, parent.Type + parentObjInfo.Type);
               page.AddVisioConnector(connInfo, false);
            }

            // Hosts
            foreach (var host in m_Hosts.Values)
            {
               // Passing the cluster shape as the parent makes each host draw its own connector
               // from the cluster.
               foreach (var vio in host.SetToReportPage(parentObjInfo, page))
               {
                  res.Add(vio.Key, vio.Value);
               }
            }

            return res;
         }
      }

      /// <summary>
      /// One node of the host-group tree. Its children and Level are filled by HostGroupConfig.
      /// </summary>
      public class HV_HostGroup
      {
         private DataSetVi.DataTableObjectsRow m_HostGroupRow;

         /// <summary>
         /// Depth from a root, set by HostGroupConfig.CalculateLevels: 0 for roots, 1 for their
         /// children, and so on. HostGroup_to_Hosts_Relations compares it to pick the deepest
         /// group.
         /// </summary>
         private int m_Level;
         public int Level { get => m_Level; set => m_Level = value; }


         public HV_HostGroup(DataSetVi.DataTableObjectsRow hostGroupRow)
         {
            this.m_HostGroupRow = hostGroupRow;
         }

         public string Key { get { return m_HostGroupRow.Key; } }
         public string Type { get { return m_HostGroupRow.Type; } }

         private Dictionary<String, HV_HostGroup> m_Childs = new Dictionary<String, HV_HostGroup>();
         public void AddChild(HV_HostGroup hostGroup)
         {
            // A second link from the same parent to the same child is ignored, so repeated
            // connector rows do not create duplicate children.
            if (!m_Childs.ContainsKey(hostGroup.Key)) { m_Childs.Add(hostGroup.Key, hostGroup); }
         }

         public IEnumerable<HV_HostGroup> Childs { get { return m_Childs.Values; } }
         public int ChildsCount { get { return m_Childs.Count; } }

         /// <summary>
         /// Draws this group and then its subtree depth-first. Each child receives this group's
         /// shape as the parent, which produces the connectors from host group to host group.
         /// </summary>
         public Dictionary<String, VisioObjInfo> SetToReportPage(VisioObjInfo parent, ReportPage page)
         {
            var res = new Dictionary<String, VisioObjInfo>();

            // This host group
            var parentObjInfo = DataSetUtils_Visio.ReadVisioObject(m_HostGroupRow);
            page.AddVisioObjectInfo(parentObjInfo);
            res.Add(m_HostGroupRow.Key, parentObjInfo);

            // Connection parent host group to host group
            if (parent != null)
            {
               var connInfo = new VisioConnectorInfo(parent.Key, parentObjInfo.Key, parent.Type + parentObjInfo.Type);
               page.AddVisioConnector(connInfo, false);
            }

            // Childs
            foreach (var child in m_Childs.Values)
            {
               foreach (var vio in child.SetToReportPage(parentObjInfo, page))
               {
                  res.Add(vio.Key, vio.Value);
               }
            }

            return res;
         }
      }

      /// <summary>
      /// Loads the connector rows from cluster to host and splits the hosts into those inside a
      /// cluster and those without one. It is rendered through SetToReportPage.
      /// </summary>
      public class HostsConfig : DSConnectorRetriever
      {
         protected Dictionary<String, HV_Cluster> m_Clusters = new Dictionary<String, HV_Cluster>();
         public IEnumerable<HV_Cluster> Clusters { get { return m_Clusters.Values; } }

         private Dictionary<String, HV_Host> m_SingleHosts = new Dictionary<String, HV_Host>();
         public IEnumerable<HV_Host> SingleHosts { get { return m_SingleHosts.Values; } }

         /// <summary>
         /// Groups the connector rows of one type by child key. For example, the rows C1→H1, C1→H2
         /// and C2→H3 give {H1:[C1→H1], H2:[C1→H2], H3:[C2→H3]}. The row Key is used as the parent
         /// key. It returns an empty dictionary when that type was not loaded.
         /// </summary>
         private Dictionary<String, VIConnectors> GetParentConnectors(String connType)
         {
            var result = new Dictionary<String, VIConnectors>();
            VIConnectors connectors;
            m_ConnectorsByTypes.TryGetValue(connType, out connectors);
            if (connectors != null)
            {
               foreach (var connRow in connectors.Connectors)
               {
                  VIConnectors connList;
                  result.TryGetValue(connRow.ChildKey, out connList);
                  if (connList == null)
                  {
                     connList = new VIConnectors();
                     result.Add(connRow.ChildKey, connList);
                  }
                  connList.AddConnector(connRow);
               }
            }
            return result;
         }
         private Dictionary<String, VIConnectors> GetHostsParentConnectors()
         {
            // The type name is the cluster type followed by the host type, matching the name in
            // TypesToRetrieve, so the rows loaded by doRetrieve are found.
            var connType = VIObjectType.HV_FailoverCluster.ToString() + VIObjectType.HV_Host.ToString();
            return GetParentConnectors(connType);
         }

         /// <summary>
         /// Returns an empty dictionary when Hosts is null. A duplicate host key makes Add throw.
         /// </summary>
         protected static Dictionary<String, HV_Host> GetHostsDic(HyperV_InfrastructureRetriever hyperV)
         {
            var hostRes = new Dictionary<String, HV_Host>();
            if (hyperV.Hosts != null)
            {
               foreach (var row in hyperV.Hosts)
               {
                  var host = new HV_Host(row);
                  hostRes.Add(host.Key, host);
               }
            }
            return hostRes;
         }

         protected static Dictionary<String, HV_Cluster> GetClusterDic(HyperV_InfrastructureRetriever hyperV)
         {
            var clustersRes = new Dictionary<String, HV_Cluster>();
            if (hyperV.Clusters != null)
            {
               foreach (var row in hyperV.Clusters)
               {
                  var cluster = new HV_Cluster(row);
                  clustersRes.Add(cluster.Key, cluster);
               }
            }
            return clustersRes;
         }

         /// <summary>
         /// doRetrieve must run first, because WorkUpHosts reads the connectors it loads. The
         /// cluster dictionary is stored only after WorkUpHosts has put the hosts into its
         /// clusters.
         /// </summary>
         public static HostsConfig Create(HyperV_InfrastructureRetriever hyperV, DataSetVi dsVi)
         {
            var result = new HostsConfig();
            result.doRetrieve(dsVi);
            var clustersDic = GetClusterDic(hyperV);
            WorkUpHosts(GetHostsDic(hyperV), result, clustersDic);
            result.m_Clusters = clustersDic;
            return result;
         }

         /// <summary>
         /// Hosts with no connector from a cluster become single hosts. All other hosts are added
         /// to the HV_Cluster of their parent connector.
         /// </summary>
         protected static void WorkUpHosts(Dictionary<String, HV_Host> hostsDic, HostsConfig result, Dictionary<String, HV_Cluster> clustersDic)
         {
            var connectorsByHost = result.GetHostsParentConnectors();
            foreach (var host in hostsDic.Values)
            {
               VIConnectors connList;
               connectorsByHost.TryGetValue(host.Key, out connList);

               if (connList == null)
               {
                  // Host without clusters
                  result.m_SingleHosts.Add(host.Key, host);
               }
               else
               {
                  var erroToHaveMoreThanOneCluster = false;
                  foreach (var connRow in connList.Connectors)
                  {
                     // A host with more than one cluster connector throws
                     // InvalidOperationException on the second connector, after it has already
                     // been added to the first cluster.
                     if (erroToHaveMoreThanOneCluster) { throw new InvalidOperationException("Hyper-V Host has many clusters"); }
                     // The cluster named by the connector must be among the retrieved cluster
                     // rows; otherwise the indexer throws KeyNotFoundException.
                     var cluster = clustersDic[connRow.Key];
                     cluster.AddHost(host);
                     erroToHaveMoreThanOneCluster = true;
                  }
               }
            }

         }

         /// <summary>
         /// The only connector type loaded: from cluster to host.
         /// </summary>
         protected override IEnumerable<String> TypesToRetrieve
         {
            get
            {
               return new string[] { VIObjectType.HV_FailoverCluster.ToString() + VIObjectType.HV_Host.ToString() };
            }
         }

         /// <summary>
         /// Draws all clusters, with their hosts, and then the lone hosts, passing the same parent
         /// to each. A key that appears twice across the merged results makes Add throw.
         /// </summary>
         public Dictionary<String, VisioObjInfo> SetToReportPage(VisioObjInfo parent, ReportPage page)
         {
            var res = new Dictionary<String, VisioObjInfo>();

            foreach (var cluster in m_Clusters.Values)
            {
               foreach (var vio in cluster.SetToReportPage(parent, page))
               {
                  res.Add(vio.Key, vio.Value);
               }
            }

            foreach (var host in m_SingleHosts.Values)
            {
               foreach (var vio in host.SetToReportPage(parent, page))
               {
                  res.Add(vio.Key, vio.Value);
               }
            }

            return res;
         }
      }

      /// <summary>
      /// Extends HostsConfig by also loading the connectors from host to VM and attaching each VM
      /// to one host.
      /// </summary>
      private class HostsVMsConfig : HostsConfig
      {
         /// <summary>
         /// Holds VMs that have no connector from a host, keyed by VM key.
         /// </summary>
         protected Dictionary<String, DataSetVi.DataTableObjectsRow> m_SingleVMs = new Dictionary<String, DataSetVi.DataTableObjectsRow>();

         private Dictionary<String, VIConnectors> GetVMsParentConnectors()
         {
            var connType = VIObjectType.HV_Host.ToString() + VIObjectType.HV_VirtualMachine.ToString();
            return GetParentConnectors(connType);
         }

         /// <summary>
         /// The base GetParentConnectors is private, so this class carries its own copy of the
         /// grouping by child key.
         /// </summary>
         private new Dictionary<String, VIConnectors> GetParentConnectors(String connType)
         {
            var result = new Dictionary<String, VIConnectors>();
            VIConnectors connectors;
            m_ConnectorsByTypes.TryGetValue(connType, out connectors);
            if (connectors != null)
            {
               foreach (var connRow in connectors.Connectors)
               {
                  VIConnectors connList;
                  result.TryGetValue(connRow.ChildKey, out connList);
                  if (connList == null)
                  {
                     connList = new VIConnectors();
                     result.Add(connRow.ChildKey, connList);
                  }
                  connList.AddConnector(connRow);
               }
            }
            return result;
         }

         /// <summary>
         /// Follows the same order as the base Create, then attaches the VMs. WorkUpVMs runs after
         /// the hosts are already inside clusters or the single-host set.
         /// </summary>
         public new static HostsVMsConfig Create(HyperV_ObjectsRetriever hyperV, DataSetVi dsVi)
         {
            var result = new HostsVMsConfig();
            result.doRetrieve(dsVi);
            var clustersDic = GetClusterDic(hyperV);
            // The host dictionary is kept in a local so that WorkUpVMs adds VMs to the same
            // HV_Host instances that WorkUpHosts placed. This makes the VMs appear when those
            // hosts are drawn.
            var hostsDic = GetHostsDic(hyperV);
            WorkUpHosts(hostsDic, result, clustersDic);
            result.m_Clusters = clustersDic;
            WorkUpVMs(hyperV, result, hostsDic);
            return result;
         }

         /// <summary>
         /// Assigns each VM row to the host named by its first connector from a host. VMs with no
         /// such connector go into m_SingleVMs. It does nothing when no VM rows were loaded.
         /// </summary>
         private static void WorkUpVMs(HyperV_ObjectsRetriever hyperV, HostsVMsConfig result, Dictionary<String, HV_Host> hostsDic)
         {
            var connectorsByVM = result.GetVMsParentConnectors();
            if (hyperV.VMs != null)
            {
               foreach (var vm in hyperV.VMs)
               {
                  VIConnectors connList;
                  connectorsByVM.TryGetValue(vm.Key, out connList);

                  if (connList == null)
                  {
                     // VM without host
                     result.m_SingleVMs.Add(vm.Key, vm);
                  }
                  else
                  {
                     var erroToHaveMoreThanOneHost = false;
                     foreach (var connRow in connList.Connectors)
                     {
                        // Unlike hosts with several clusters, a VM with several host connectors
                        // does not throw. Only the first host is used, and the rest are skipped.
                        if (erroToHaveMoreThanOneHost) { continue; }
                        // The host named by the connector must be in hostsDic; otherwise the
                        // indexer throws KeyNotFoundException.
                        var host = hostsDic[connRow.Key];
                        host.AddVM(vm);
                        erroToHaveMoreThanOneHost = true;
                     }
                  }
               }
            }
         }

         /// <summary>
         /// Adds the connector type from host to VM to the base list from cluster to host, so
         /// doRetrieve loads both.
         /// </summary>
         protected override IEnumerable<String> TypesToRetrieve
         {
            get
            {
               var res = new List<String>(base.TypesToRetrieve);
               res.Add(VIObjectType.HV_Host.ToString() + VIObjectType.HV_VirtualMachine.ToString());
               return res;
            }
         }
      }

      /// <summary>
      /// Builds the host-group forest from connector rows between host groups. It records the roots
      /// and the depth of each group, which are used to draw the groups and to choose parents.
      /// </summary>
      public class HostGroupConfig : DSConnectorRetriever
      {
         /// <summary>
         /// A connector type name made of the host-group type twice, used for both loading and
         /// lookup.
         /// </summary>
         private static readonly String HOSTGROUP_CONN_TYPE =
            VIObjectType.HV_HostGroup.ToString() + VIObjectType.HV_HostGroup.ToString();
         protected override IEnumerable<string> TypesToRetrieve
         {
            get
            {
               return new string[] { HOSTGROUP_CONN_TYPE };
            }
         }

         private Dictionary<String, HV_HostGroup> m_HostGroups = new Dictionary<String, HV_HostGroup>();
         /// <summary>
         /// Holds the groups that never appear as the child of a connector, plus groups that appear
         /// in no connector at all.
         /// </summary>
         private Dictionary<String, HV_HostGroup> m_Roots = new Dictionary<String, HV_HostGroup>();

         public Dictionary<String, HV_HostGroup> HostGroups { get { return m_HostGroups; } }

         /// <summary>
         /// The order matters. Connectors are loaded, BuildTopology links them, groups that appear
         /// in no connector are added as roots, and levels are set from the roots. For the links
         /// A→B and B→C plus a group D with no links, the roots are {A, D} and the levels are A=0,
         /// B=1, C=2, D=0.
         /// </summary>
         public static HostGroupConfig Create(DataSetVi dsVi, IEnumerable<DataSetVi.DataTableObjectsRow> allHostGroups)
         {
            var result = new HostGroupConfig();
            result.doRetrieve(dsVi);
            BuildTopology(result);
            result.addAllHostGroups(allHostGroups);
            CalculateLevels(result.m_Roots.Values, 0);
            return result;
         }

         /// <summary>
         /// Adds only the groups that BuildTopology has not created, so each row key maps to a
         /// single HV_HostGroup. Each added group is a root because it has no parent link.
         /// </summary>
         private void addAllHostGroups(IEnumerable<DataSetVi.DataTableObjectsRow> allHostGroups)
         {
            foreach (var row in allHostGroups)
            {
               if (!m_HostGroups.ContainsKey(row.Key))
               {
                  var hg = new HV_HostGroup(row);
                  m_HostGroups.Add(hg.Key, hg);
                  m_Roots.Add(hg.Key, hg);
               }
            }
         }

         /// <summary>
         /// For each link, finds or creates the parent and the child. A newly created parent starts
         /// as a root, and a child is removed from the roots. For example, with B→C and then A→B, B
         /// first becomes a root and is then removed when A→B is processed, leaving A as the only
         /// root.
         /// </summary>
         private static void BuildTopology(HostGroupConfig result)
         {
            // Returns early when no host-group connectors were loaded, so every group then comes
            // from addAllHostGroups as a root.
            if (result.m_ConnectorsByTypes.Count == 0) { return; }
            var connectors = result.m_ConnectorsByTypes[HOSTGROUP_CONN_TYPE].Connectors;
            foreach (var connRow in connectors)
            {
               var edge = Edge.Create(connRow);
               HV_HostGroup parent;
               result.HostGroups.TryGetValue(edge.Parent.Key, out parent);
               if (parent == null)
               {
                  parent = new HV_HostGroup(edge.Parent);
                  result.HostGroups.Add(parent.Key, parent);
                  result.m_Roots.Add(parent.Key, parent);
               }
               HV_HostGroup child;
               result.HostGroups.TryGetValue(edge.Child.Key, out child);
               if (child == null)
               {
                  child = new HV_HostGroup(edge.Child);
                  result.HostGroups.Add(child.Key, child);
               }

               if (result.m_Roots.ContainsKey(child.Key)) { result.m_Roots.Remove(child.Key); }
               parent.AddChild(child);
            }
         }

         /// <summary>
         /// Assigns levels depth-first from the given nodes. A child reached from two parents keeps
         /// the level of the last visit.
         /// </summary>
         private static void CalculateLevels(IEnumerable<HV_HostGroup> nodes, Int32 level)
         {
            foreach (var node in nodes)
            {
               node.Level = level;
               CalculateLevels(node.Childs, level + 1);
            }
         }

         /// <summary>
         /// Checks whether a host group has no parent group; SCVMM_to_HostGroup_Relations uses it.
         /// </summary>
         public Boolean IsRoot(String host_group_key)
         {
            return m_Roots.ContainsKey(host_group_key);
         }

         /// <summary>
         /// Draws each root tree with no parent. The groups under a root are drawn through the
         /// recursion of HV_HostGroup.
         /// </summary>
         public Dictionary<String, VisioObjInfo> SetToReportPage(ReportPage page)
         {
            var res = new Dictionary<String, VisioObjInfo>();

            foreach (var root in m_Roots.Values)
            {
               foreach (var vio in root.SetToReportPage(null, page))
               {
                  res.Add(vio.Key, vio.Value);
               }
            }

            return res;
         }
      }

      /// <summary>
      /// For each cluster and lone host, links it to the deepest of its host-group parents. Objects
      /// with no host-group parent are collected for RetriveRelationsForObjectsWithoutFolders.
      /// </summary>
      private class HostGroup_to_Hosts_Relations
      {
         private HostGroupConfig m_HostGroupCfg;
         private Dictionary<String, VisioConnectorInfo> m_Connectors = new Dictionary<string, VisioConnectorInfo>();
         private Dictionary<String, DataSetVi.DataTableObjectsRow> m_ObjectsWithoutFolder = new Dictionary<String, DataSetVi.DataTableObjectsRow>();

         public HostGroup_to_Hosts_Relations(HostGroupConfig hostGroupCfg)
         {
            m_HostGroupCfg = hostGroupCfg;
         }

         public IEnumerable<VisioConnectorInfo> Connectors { get { return m_Connectors.Values; } }

         public IEnumerable<DataSetVi.DataTableObjectsRow> ObjectsWithoutFolder
         {
            get
            {
               return m_ObjectsWithoutFolder.Values;
            }
         }

         /// <summary>
         /// Hosts inside a cluster are not examined; only the cluster row is linked to a host
         /// group.
         /// </summary>
         public void Retrieve(HostsConfig hostsCfg)
         {
            foreach (HV_Cluster cluster in hostsCfg.Clusters)
            {
               Retrieve(cluster.ClusterRow);
            }
            foreach (HV_Host host in hostsCfg.SingleHosts)
            {
               Retrieve(host.HostRow);
            }
         }

         // Only one connection is possible
         private void Retrieve(DataSetVi.DataTableObjectsRow objRow)
         {
            // Picks the parent with the highest Level. For parents Root (level 0) and Sub (level
            // 2), Sub is chosen.
            HV_HostGroup mostLikelyParent = null;
            var parents = DataSetUtils.GetParentObjects(objRow, VIObjectType.HV_HostGroup.ToString());
            foreach (var parent in parents)
            {
               // Every host-group parent must be in HostGroups; otherwise the indexer throws
               // KeyNotFoundException.
               var parentHostGroup = m_HostGroupCfg.HostGroups[parent.Key];
               if (mostLikelyParent == null)
               {
                  mostLikelyParent = parentHostGroup;
               }
               else
               {
                  // The comparison is strict, so among parents of equal level the first one
                  // returned is kept.
                  mostLikelyParent = (parentHostGroup.Level > mostLikelyParent.Level) ? parentHostGroup : mostLikelyParent;
               }
            }
            if (mostLikelyParent == null)
            {
               // there is not parent to hostfolders
               m_ObjectsWithoutFolder.Add(objRow.Key, objRow);
            }
            else
            {
               var conn = new VisioConnectorInfo(mostLikelyParent.Key, objRow.Key, mostLikelyParent.Type + objRow.Type);
               // Keyed by connector key; the same object processed twice makes Add throw.
               m_Connectors.Add(conn.Key, conn);
            }
         }
      }

      /// <summary>
      /// Links each SCVMM server to the host groups under it that are roots.
      /// </summary>
      private class SCVMM_to_HostGroup_Relations
      {
         public static IEnumerable<VisioConnectorInfo> Retrieve(
            IEnumerable<DataSetVi.DataTableObjectsRow> scvmm_servers, HostGroupConfig hostGroupCfg)
         {
            var result = new Dictionary<string, VisioConnectorInfo>();
            if (scvmm_servers != null)
            {
               foreach (var scvmm_server in scvmm_servers)
               {
                  var child_hostgroups = DataSetUtils.GetChildObjects(scvmm_server, VIObjectType.HV_HostGroup.ToString());
                  foreach (var child_hostgroup in child_hostgroups)
                  {
                     // Non-root groups are skipped, because they are already connected to their
                     // parent group. This gives each group a single incoming link.
                     if (hostGroupCfg.IsRoot(child_hostgroup.Key))
                     {
                        var conn = new VisioConnectorInfo(scvmm_server.Key, child_hostgroup.Key, scvmm_server.Type + child_hostgroup.Type);
                        // Keyed by connector key, so a duplicate connector from a server to a
                        // group makes Add throw.
                        result.Add(conn.Key, conn);
                     }
                  }
               }
            }
            return result.Values;
         }
      }
   }
}
