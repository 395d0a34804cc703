/*
 * Collects inventory properties for one Hyper-V virtual switch WMI object that belongs to a Host
 * parent, choosing between two WMI schemas by the virtualization invoker's IsV2 flag. retrieve
 * reads the switch's own values and walks switch port, endpoint and allocation associations
 * through the shared WMI cache to find the bound external port. It resolves that port's host-side
 * connection name through Win32_NetworkAdapter, then classifies the switch as external, internal
 * or private. The V1 path builds that classification here, and the V2 path hands it to
 * NetworkTypeDeterminerV2. getKey depends on the Name value read in retrieve, which the
 * IdentificationName getter fills on demand.
 */
using DataSets;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory.Network
{
    public class HostNetwork : PropertiesRetriever
    {
        /// <summary>
        /// Value of the switch's WMI Name property, set in retrieve. It forms the second part of
        /// the key, so it must be filled before getKey is used.
        /// </summary>
        string _identificationName;

        /// <summary>
        /// Host-side connection name of the adapter bound to the switch. If no name is resolved,
        /// retrieve sets it to "vEthernet (&lt;Name&gt;)".
        /// </summary>
        string _externalInterface;

        /// <summary>
        /// DeviceID of the external ethernet port bound to the switch, or null when no external
        /// port is found.
        /// </summary>
        string _adapterDeviceId;

        /// <summary>
        /// __PATH of each switch port found by getConnectionTypeV1. The list is never cleared, so
        /// entries accumulate on every call; it is exposed through PortWmiPathes.
        /// </summary>
        List<string> _portsWmiPathes = new List<string>();

        public HostNetwork(ManagementObject mo, PropertiesRetriever host) : base (mo, host)
        {
            _objectType = VIObjectType.HV_HostNetwork;
        }

        /// <summary>
        /// Resolves a port GUID to the NetConnectionID of another Win32_NetworkAdapter that has the
        /// same MAC address but a different GUID. For example, if adapter A has the given GUID, and
        /// adapter B has the same MAC and NetConnectionID "Ethernet 2", the result is "Ethernet 2".
        /// If no adapter has the GUID, or none shares its MAC, it returns "vEthernet
        /// (&lt;Name&gt;)". It queries through the host's general invoker, not the virtualization
        /// one.
        /// </summary>
        private string getClusterInterfaceName(string guid)
        {
            var invoker = (Parent as Host).Invoker;
            var adapters = Helper.Cache.CacheGetInstances(invoker, "Win32_NetworkAdapter");
            foreach (ManagementObject adapter in adapters)
            {
                if (adapter.GetStringValue("GUID") != guid)
                {
                    continue;
                }
                var macAdress = (string)adapter.GetValue("MACAddress");
                // Second pass over the same cached list. The adapter whose GUID matched is
                // skipped, so only a sibling with the same MAC can supply the name.
                foreach (ManagementObject adap in adapters)
                {
                    if (adap.GetStringValue("MACAddress") != macAdress)
                    {
                        continue;
                    }
                    if ((string) adap.GetValue("GUID") == guid)
                    {
                        continue;
                    }
                    return (string)adap.GetValue("NetConnectionID");
                }
            }
            return string.Format("vEthernet ({0})", this.Name);
        }

        /// <summary>
        /// V1 lookup: follows the switch to Msvm_SwitchPort, then to Msvm_SwitchLANEndpoint, then
        /// to Msvm_ExternalEthernetPort, and records the DeviceID of the first external port
        /// reached. Both fields stay unchanged when the parent is not a Host with a virtualization
        /// invoker, or when no external port is linked.
        /// </summary>
        private void getAdapterInfo()
        {
            if ((Parent == null) || !(Parent is Host) || ((Parent as Host).VirtualizationInvoker == null))
            {
                return;
            }

            var invoker = (Parent as Host).VirtualizationInvoker;
            var cache = Helper.Cache;
            foreach (ManagementObject portSettings in cache.CacheGetRelated(invoker, _mo, WmiCache.LookupType.Subordinate, "Msvm_SwitchPort", "Msvm_HostedAccessPoint"))
            {
                foreach (ManagementObject endPoint in cache.CacheGetRelated(invoker, portSettings, WmiCache.LookupType.Antecedent, "Msvm_SwitchLANEndpoint", "Msvm_ActiveConnection"))
                {
                    foreach (ManagementObject extEthernetPort in cache.CacheGetRelated(invoker, endPoint, WmiCache.LookupType.Subordinate, "Msvm_ExternalEthernetPort", "Msvm_GlobalEthernetPortSAPImplementation"))
                    {
                        var deviceId = (string)extEthernetPort.GetValue("DeviceID");
                        // On Windows Server 2012 or later, the interface name is resolved from the
                        // full DeviceID. Otherwise _externalInterface stays unset here, and
                        // retrieve supplies the default name.
                        if ((Parent as Host).IsWin2012OrHigher)
                        {
                            _externalInterface = getClusterInterfaceName(deviceId);
                        }
                        _adapterDeviceId = deviceId;
                        // Only the first external port found is used.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// V2 lookup: for each Msvm_EthernetSwitchPort of the switch, inspects its allocation
        /// settings. When the first HostResource path points at an Msvm_ExternalEthernetPort, it
        /// extracts that port's DeviceID and resolves the interface name from the GUID inside it.
        /// Each break leaves only the inner loop, so the next switch port is tried. The method
        /// returns at the first port that yields a match.
        /// </summary>
        private void getAdapterInfoV2()
        {
            if ((Parent == null) || !(Parent is Host) || ((Parent as Host).VirtualizationInvoker == null))
            {
                return;
            }

            var invoker = (Parent as Host).VirtualizationInvoker;
            var cache = Helper.Cache;

            foreach (ManagementObject portSettings in cache.CacheGetRelated(invoker, _mo, WmiCache.LookupType.Antecedent, "Msvm_EthernetSwitchPort", "Msvm_SystemDevice"))
            {
                foreach (ManagementObject alloc in cache.CacheGetRelated(invoker, portSettings, WmiCache.LookupType.Antecedent, "Msvm_EthernetPortAllocationSettingData", "Msvm_ElementSettingData"))
                {
                    var hostResources = (string[])alloc["HostResource"];
                    if ((hostResources == null) || (hostResources.Length == 0))
                    {
                        break;
                    }
                    string hostResource = hostResources[0];
                    if (!hostResource.Contains("Msvm_ExternalEthernetPort"))
                    {
                        break;
                    }

                    // Captures the DeviceID value from an escaped WMI object path, where the value
                    // sits between backslash-escaped quotes. Group 2 holds the value, limited to
                    // letters, digits and the characters '-', ':', '{' and '}'.
                    string pattern = @"(DeviceID\=\\"")([a-zA-Z0-9\-:\{\}]+)\\""";
                    string guid = "";
                    var rx = new System.Text.RegularExpressions.Regex(pattern);
                    var matches = rx.Matches(hostResource);
                    if (matches.Count <= 0)
                    {
                        break;
                    }
                    _adapterDeviceId = matches[0].Groups[2].Value;
                    // Keeps the text from the first '{' onward, so a DeviceID of the form
                    // "prefix:{guid}" gives "{guid}". That form is what getClusterInterfaceName
                    // compares against Win32_NetworkAdapter.GUID.
                    guid = _adapterDeviceId.Substring(_adapterDeviceId.IndexOf('{'));
                    _externalInterface = getClusterInterfaceName(guid);
                    return;
                }
            }
        }

        public string ExternalInterface
        {
            get
            {
                return _externalInterface;
            }
        }

        public string AdapterDeviceID
        {
            get
            {
                return _adapterDeviceId;
            }
        }

        /// <summary>
        /// Calls FillProperties while the name is null or empty, so getKey can be used before
        /// properties have been retrieved.
        /// </summary>
        public string IdentificationName
        {
            get
            {
                if (string.IsNullOrEmpty(_identificationName))
                {
                    FillProperties();
                }
                return _identificationName;
            }
        }

        public List<string> PortWmiPathes
        {
            get
            {
                return _portsWmiPathes;
            }
        }

        /// <summary>
        /// Static, so getConnectionTypeV1 runs for only one HostNetwork instance at a time across
        /// the process.
        /// </summary>
        private static readonly object _syncObject = new object();

        /// <summary>
        /// The key combines the parent Hyper-V host key with the switch's WMI Name. Without such a
        /// parent, a host key generated from ServerName is used instead. HostNetworkAdapter builds
        /// its link keys the same way from switch names, so the two must stay in step.
        /// </summary>
        protected override string getKey()
        {
            return ObjectKeyGenerator.GenerateHVHostNetworkKey((ParentHVHost != null) ? ParentHVHost.Key : ObjectKeyGenerator.GenerateHVHostKey(this.ServerName), this.IdentificationName);
        }

        /// <summary>
        /// V1 classification: collects the paths of this switch's ports, then scans every
        /// Msvm_SwitchLANEndpoint on the host. For endpoints actively connected to one of those
        /// ports, it checks whether an internal or external ethernet port implements the endpoint.
        /// Each flag stays true once set. On any exception the error goes to
        /// WMIHelper.ProcessException, and the flags keep the values reached so far.
        /// </summary>
        private void getConnectionTypeV1(out bool isExternal, out bool isInternal)
        {
            isExternal = isInternal = false;
            try
            {
                lock (_syncObject)
                {
                    Utilities.BaseLog.WriteInfo("Retrieving connection type for host network {0}", this.Name);

                    if ((Parent != null) && (Parent is Host) && ((Parent as Host).VirtualizationInvoker != null))
                    {
                        var cache = Helper.Cache;
                        var inv = (Parent as Host).VirtualizationInvoker;

                        const string switchPortClassName = "Msvm_SwitchPort";
                        var ports = cache.CacheGetRelated(inv, _mo, WmiCache.LookupType.Subordinate, switchPortClassName, "Msvm_HostedAccessPoint");

                        Utilities.BaseLog.WriteInfo("There are {0} ports in host network {1}", ports.Count(), Name);

                        foreach (ManagementObject mo in ports)
                        {
                            _portsWmiPathes.Add(mo.GetStringValue("__PATH"));
                        }

                        Utilities.BaseLog.WriteInfo("Retrieving LAN endpoints");
                        
                        const string endPoints = "Msvm_SwitchLANEndpoint";

                        // Endpoints are read host-wide rather than through the switch, so the
                        // _portsWmiPathes membership test below is what ties them to this switch.
                        var endPointsInstances = cache.CacheGetInstances(inv, endPoints);

                        Utilities.BaseLog.WriteInfo("{0} LAN endpoint(s)", endPointsInstances.Count());

                        foreach (var mo in endPointsInstances)
                        {
                            foreach (var innerMo in cache.CacheGetRelated(inv, mo, WmiCache.LookupType.Subordinate, switchPortClassName, "Msvm_ActiveConnection"))
                            {
                                if (_portsWmiPathes.Contains(innerMo.GetStringValue("__PATH")))
                                {
                                    string[] portTypes = {"Msvm_InternalEthernetPort", "Msvm_ExternalEthernetPort"};
                                    foreach (string portType in portTypes)
                                    {
                                        foreach (var innerInnerMo in cache.CacheGetRelated(inv, mo, WmiCache.LookupType.Subordinate, portType, "Msvm_GlobalEthernetPortSAPImplementation"))
                                        {
                                            if (!isInternal)
                                            {
                                                isInternal = (string.Compare(innerInnerMo.GetStringValue("__CLASS"), "Msvm_InternalEthernetPort") == 0);
                                            }
                                            if (!isExternal)
                                            {
                                                isExternal = (string.Compare(innerInnerMo.GetStringValue("__CLASS"), "Msvm_ExternalEthernetPort") == 0);
                                            }
                                        }
                                    }
                                }
                            }

                            // Stops scanning once both kinds of port have been seen, since later
                            // endpoints cannot change either flag.
                            if (isInternal && isExternal)
                            {
                                break;
                            }
                        }
                    }
                    Utilities.BaseLog.WriteInfo("Retrieving connection type for host network {0} was successful.", Name);
                }
            }
            catch (Exception exc)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve connection type for host network {0}", Name), exc);
            }
        }

        /// <summary>
        /// True only when both an external and an internal port were found.
        /// </summary>
        private bool getEnableRootVirtualNIC(bool isExternal, bool isInternal)
        {
            return (isExternal && isInternal);
        }

        /// <summary>
        /// Maps the V1 flags to a name. Any external port gives "External", whether or not an
        /// internal port exists. Internal only gives "Internal", and neither gives "Private".
        /// </summary>
        private string getConnectionTypeName(bool isExternal, bool isInternal)
        {
            if (!isExternal)
            {
                return isInternal ? "Internal" : "Private";
            }
            return "External";
        }

        /// <summary>
        /// Reads the switch's properties and adapter link inside one try block, then determines the
        /// connection type outside it. A failure while reading properties therefore still lets
        /// HVHostNetCreatingType be added.
        /// </summary>
        protected override void retrieve()
        {
            var invoker = (Parent as Host).VirtualizationInvoker;
            bool isV2 = invoker.IsV2;
            try
            {
                base.retrieve();
                _identificationName = _mo.GetStringValue("Name");
                _properties.Add(VIPropType.Name, _mo.GetValue("ElementName"));
                if (!isV2)
                {
                    // Property is not available for WS2012.
                    _properties.Add(VIPropType.MaxChimneyOffloads, _mo.GetValue("MaxChimneyOffloads"));
                }
                _properties.Add(VIPropType.MaxVMQOffloads, _mo.GetValue("MaxVMQOffloads"));


                //The max macs for v1 and v2 
                object maxMacs = 0;
                // maxMacs starts at 0. On V2 it takes MaxNumMACAddress from the related
                // Msvm_VirtualEthernetSwitchSettingData; if several are related, the last one
                // enumerated wins. On V1 it is the switch's own NumLearnableAddresses.
                if (isV2)
                {
                    var maxMacEndPoints = Helper.Cache.CacheGetRelated(invoker, _mo, WmiCache.LookupType.Subordinate, "Msvm_VirtualEthernetSwitchSettingData", "Msvm_SettingsDefineState");
                    if (maxMacEndPoints != null)
                    {
                        foreach (var maxMacEndPoint in maxMacEndPoints)
                        {
                            maxMacs = maxMacEndPoint.GetValue("MaxNumMACAddress");
                        }
                    }
                }
                else
                {
                    maxMacs = _mo.GetValue("NumLearnableAddresses");
                }
                _properties.Add(VIPropType.MaxNumMACAddress, maxMacs);


                _properties.Add(VIPropType.Description, _mo.GetValue("Description"));

                
                if (isV2)
                    getAdapterInfoV2();
                else
                    getAdapterInfo();

                // Whichever lookup ran, a switch without a resolved interface ends with "vEthernet
                // (<Name>)", the same fallback that getClusterInterfaceName uses.
                if (string.IsNullOrEmpty(_externalInterface))
                    _externalInterface = string.Format("vEthernet ({0})", Name);
            }
            catch (Exception exc)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve properties for host network {0}", _mo.GetValue("ElementName")), exc);
            }

            //retrieve connection type
            string connectionTypeName = null;

            // V2 names are the SwitchConnectionType values and can include "ExternalOnly". V1
            // names come from getConnectionTypeName, which has no such case.
            if (isV2)
                connectionTypeName = NetworkTypeDeterminerV2.DetermineSwitchTypeStr(_mo, invoker, Helper.Cache);
            else
            {
                bool isExternal, isInternal;
                getConnectionTypeV1(out isExternal, out isInternal);
                connectionTypeName = getConnectionTypeName(isExternal, isInternal);
            }

            _properties.Add(VIPropType.HVHostNetCreatingType, connectionTypeName);
        }
    }
}
