using System;
using System.Collections.Generic;
using System.Management;
using DataSets;
using Utilities;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// A network of a failover cluster (MSCluster_Network) with the nodes' interfaces on it, read
    /// through the cluster's root\mscluster namespace.
    /// </summary>
    public class ClusterNetwork : PropertiesRetriever
    {
        private List<ClusterNetworkInterface> _interfaces;

        public ClusterNetwork(ManagementObject mo, Cluster cluster)
            : base(mo, cluster)
        {
            _objectType = VIObjectType.HV_ClusterNetwork;
        }

        public override WMIInvoker Invoker
        {
            get { return Parent.Invoker; }
        }

        /// <summary>
        /// Read once; stays empty when the interfaces cannot be read.
        /// </summary>
        public List<ClusterNetworkInterface> Interfaces
        {
            get
            {
                if (_interfaces == null)
                {
                    _interfaces = new List<ClusterNetworkInterface>();
                    try
                    {
                        foreach (ManagementObject mo in Helper.Cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.M_class, "MSCluster_NetworkInterface", "MSCluster_NetworkToNetworkInterface"))
                        {
                            _interfaces.Add(new ClusterNetworkInterface(mo, this));
                        }
                    }
                    catch (Exception e)
                    {
                        WMIHelper.ProcessException(string.Format("Failed to retrieve interfaces of cluster network {0}", Name), e);
                    }
                }
                return _interfaces;
            }
        }

        protected override string getKey()
        {
            Cluster cluster = (Cluster)Parent;
            return ObjectKeyGenerator.GenerateHVClusterNetworkKey(cluster.Name, String.IsNullOrEmpty(cluster.Guid) ? cluster.Name : cluster.Guid, Name);
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.Name, _mo.GetValue("Name"));
            _properties.Add(VIPropType.Description, _mo.GetValue("Description"));
            _properties.Add(VIPropType.IPv4Address, _mo.GetValue("Address"));
            _properties.Add(VIPropType.NetworkRole, _mo.GetValue("Role"));
            _properties.Add(VIPropType.Status, _mo.GetValue("State"));
        }
    }

    /// <summary>
    /// The interface of one cluster node on a cluster network (MSCluster_NetworkInterface): the
    /// node's name and the name of its adapter.
    /// </summary>
    public class ClusterNetworkInterface : PropertiesRetriever
    {
        public ClusterNetworkInterface(ManagementObject mo, ClusterNetwork network)
            : base(mo, network)
        {
        }

        public string Node
        {
            get { return _mo.GetStringValue("Node"); }
        }

        public string Adapter
        {
            get { return _mo.GetStringValue("Adapter"); }
        }

        /// <summary>
        /// From 2012 on: the interface is the node's adapter that its host network reaches the
        /// outside through (HostNetwork.ExternalInterface).
        /// </summary>
        public bool MatchByVirtualSwitch2012(string hostName, string externalInterface)
        {
            return StringExtension.Suited(Node, hostName) && StringExtension.Suited(Adapter, externalInterface);
        }

        /// <summary>
        /// On 2008 the host's adapter of a virtual network bears the network's name.
        /// </summary>
        public bool MatchByVirtualSwitch(string hostName, string hostNetworkName)
        {
            return StringExtension.Suited(Node, hostName) && StringExtension.Suited(Adapter, hostNetworkName);
        }
    }
}
