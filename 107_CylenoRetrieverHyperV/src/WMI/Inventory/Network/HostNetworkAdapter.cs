/*
 * Collects inventory for one Hyper-V host ethernet port WMI object under a Host. It records the
 * port's name and whether it is external or internal. When the port matches a host Win32 network
 * adapter by GUID, it also records that adapter's device type, MAC and IP addresses. retrieve
 * gathers these into the property set and _ipAddresses. AddObjectWithProperties then writes them,
 * together with links to the virtual switches the port connects to, keyed the same way as
 * HostNetwork keys.
 */
using DataSets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory.Network
{
    public class HostNetworkAdapter : PropertiesRetriever
    {
        private Host _parentHost;
        /// <summary>
        /// IP addresses from the first Win32_NetworkAdapterConfiguration with the same MAC and a
        /// non-null IPAddress. It stays null if none is found.
        /// </summary>
        private string[] _ipAddresses;
        private ManagementObject _associatedhostNetworkAdapter;

        /// <summary>
        /// Lazily matches this port to the parent host's adapter whose GUID is a case-insensitive
        /// suffix of DeviceID. The match is cached once found. Until then, every access searches
        /// again and returns null.
        /// </summary>
        public ManagementObject AssociatedHostNetworkAdapter
        {
            get
            {
                try
                {
                    if (_associatedhostNetworkAdapter == null && _parentHost != null && _parentHost.HostNetworkAdapters != null)
                    {
                        foreach (ManagementObject mo in _parentHost.HostNetworkAdapters)
                        {
                            string guid = mo.GetStringValue("GUID");
                            if (!string.IsNullOrEmpty(guid) && DeviceID.EndsWith(guid, StringComparison.OrdinalIgnoreCase))
                            {
                                _associatedhostNetworkAdapter = mo;
                                break;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    WMIHelper.ProcessException(null, exc);
                }
                return _associatedhostNetworkAdapter;
            }
        }

        /// <summary>
        /// The owner must be a Host or null, since any other PropertiesRetriever makes the cast
        /// throw.
        /// </summary>
        public HostNetworkAdapter(ManagementObject mo, PropertiesRetriever host)
            : base(mo, host)
        {
            _parentHost = (Host)host;
            _objectType = VIObjectType.HV_HostNetworkAdapter;
        }

        protected override string getKey()
        {
            // Without a parent Hyper-V host, ServerName itself is used rather than a generated
            // host key.
            return ObjectKeyGenerator.GenerateHVHostNetworkAdapterKey((ParentHVHost != null) ? ParentHVHost.Key : this.ServerName, this.Name);
        }

        public string DeviceID
        {
            get
            {
                return _mo.GetStringValue("DeviceID");
            }
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.Name, _mo.GetValue("ElementName"));
            // Any class other than Msvm_ExternalEthernetPort is reported as "Internal".
            string classValue = (string.Compare(_mo.GetStringValue("__CLASS"), "Msvm_ExternalEthernetPort") == 0) ? "External" : "Internal";
            _properties.Add(VIPropType.HVHostNetCreatingType, classValue);
            if (AssociatedHostNetworkAdapter != null)
            {
                try
                {
                    Utilities.BaseLog.WriteInfo("Retrieving configuration data for adapter {0}", Name);
                    // Marked Physical only when the manufacturer is not "Microsoft"
                    // (case-insensitive) and the PNP device ID does not start with "\root".
                    // Otherwise NetDeviceType is not added.
                    if ((string.Compare(AssociatedHostNetworkAdapter.GetStringValue("Manufacturer"), "Microsoft", true) != 0) && !AssociatedHostNetworkAdapter.GetStringValue("PNPDeviceID").ToLower().StartsWith(@"\root"))
                    {
                        _properties.Add(VIPropType.NetDeviceType, "Physical");
                    }
                    _properties.Add(VIPropType.AggregativeMac, AssociatedHostNetworkAdapter.GetValue("MACAddress"));
                    var mac = AssociatedHostNetworkAdapter.GetStringValue("MACAddress");
                    var configAdapters = Helper.Cache.CacheGetInstances(_parentHost.Invoker, "Win32_NetworkAdapterConfiguration");
                    // Configurations are matched by MAC. Entries with a null IPAddress are
                    // skipped, so a later entry with the same MAC can supply the addresses.
                    foreach (ManagementObject moConfigAdapter in configAdapters)
                    {
                        if (moConfigAdapter.GetStringValue("MACAddress") != mac)
                            continue;
                        if (moConfigAdapter.GetValue("IPAddress") != null)
                        {
                            _ipAddresses = (string[])moConfigAdapter.GetValue("IPAddress");
                            break;
                        }
                    }
                    Utilities.BaseLog.WriteInfo("Retrieving configuration data for adapter {0} was successful.", Name);
                }
                catch (Exception exc)
                {
                    WMIHelper.ProcessException(string.Format("Failed to retrieve configuration data for adapter {0}", Name), exc);
                }
            }
        }

        /// <summary>
        /// Returns the Name of each Msvm_VirtualSwitch reached through this port's LAN endpoints
        /// and their active switch ports. Only the V1 schema is walked, so on V2 the list is empty.
        /// Errors are logged, and whatever was gathered is still returned.
        /// </summary>
        private List<string> getHostNetworkNames()
        {
            var netNames = new List<string>();
            try
            {
                Utilities.BaseLog.WriteInfo("Retrieving host network name for network adapter {0}", Name);
                var invoker = (Parent as Host).VirtualizationInvoker;
                var cache = this.Helper.Cache;
                if (!invoker.IsV2)
                {
                    var endPointsList = cache.CacheGetRelated(invoker, _mo, WmiCache.LookupType.Subordinate, "Msvm_SwitchLANEndpoint", "Msvm_GlobalEthernetPortSAPImplementation");
                    foreach (var endpointsInstance in endPointsList)
                    {
                        var endpointRelInstances = cache.CacheGetRelated(invoker, endpointsInstance,
                                                                         WmiCache.LookupType.Subordinate,
                                                                         "Msvm_SwitchPort", "Msvm_ActiveConnection");
                        foreach (var enpoint in endpointRelInstances)
                        {
                            var netInstances = cache.CacheGetRelated(invoker, enpoint, WmiCache.LookupType.Subordinate,
                                                                     "Msvm_VirtualSwitch", "Msvm_HostedAccessPoint");
                            foreach (var netVmSwitch in netInstances)
                            {
                                netNames.Add(netVmSwitch.GetStringValue("Name"));
                            }
                        }
                    }
                }
                Utilities.BaseLog.WriteInfo("Retrieving host network names for network adapter {0} was successful.", Name);
            }
            catch (Exception exc)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve host network name for network adapter {0}", Name), exc);
            }
            return netNames;
        }

        public override void AddObjectWithProperties(DataSets.DataCreator creator)
        {
            base.AddObjectWithProperties(creator);
            if (_ipAddresses != null)
            {
                // The array index is the property instance key, so each address keeps its
                // position. A value containing "::" is stored as IPv6, and any other value as
                // IPv4.
                for (int i = 0; i < _ipAddresses.Length; i++)
                {
                    if (_ipAddresses[i].Contains("::"))
                    {
                        creator.AddPropertyEx(this.Key, i.ToString(), VIPropType.LANEndpointIPv6Address, _ipAddresses[i],
                                              false);
                    }
                    else
                    {
                        creator.AddPropertyEx(this.Key, i.ToString(), VIPropType.LANEndpointIPv4Address, _ipAddresses[i],
                                              false);
                    }
                }
            }
            // Each switch name becomes a link to the HV_HostNetwork whose key HostNetwork.getKey
            // would produce for a switch with that Name.
            foreach (var hostNetName in getHostNetworkNames())
            {
                var hostNetKey =
                    ObjectKeyGenerator.GenerateHVHostNetworkKey(
                        ParentHVHost != null ? ParentHVHost.Key : ObjectKeyGenerator.GenerateHVHostKey(this.ServerName),
                        hostNetName);
                creator.AddLinkProperty(Key, hostNetKey, this.Type, VIObjectType.HV_HostNetwork);
            }
        }
    }
}
