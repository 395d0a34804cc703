/*
 * Walks the distributed virtual switches recorded in the context's switch-to-active-port
 * dictionary and writes each switch, its port groups and its active ports into the dataset proxy
 * as objects, string properties and links. For each switch, Export links it under the parent of
 * its parent, ExportDVS stores the switch's properties and returns its port-group references, and
 * ExportDVPG stores each port group, which is then linked to the switch and to its hosts.
 * ExportDVPG also fills a port-group cache that the later port loop reads to rebuild each port's
 * port-group reference, so port groups must be exported before ports. Values pass through two
 * helpers that write StringHelper.NOT_SET for unspecified values. Errors are logged and skipped
 * item by item, except SQL, thread-abort and cancellation exceptions, which are rethrown.
 */
using System;
using System.Collections.Generic;
using Vim = Evteto.Calderex.Vim;
using Cyleno.Helpers;

namespace VIDatasetCreator
{
    /// <summary>
    /// Holds only the context and the port-group cache. The cache lives as long as the instance, so
    /// entries written during one Export call are still present in a later call on the same
    /// instance.
    /// </summary>
    public class VIDistributedNetworkExporter
    {
        /// <summary>
        /// Supplies everything this class reads and writes: the inventory dictionaries, property
        /// lookups, the key generator, the type converter and the dataset proxy (mDSProxy).
        /// </summary>
        private VIContext _context;
        /// <summary>
        /// Reads the context's Info on every access instead of keeping its own copy.
        /// </summary>
        private Cyleno.Visoap.VIInfo _info
        {
            get
            {
                return _context.Info;
            }
        }

        /// <summary>
        /// Filled by ExportDVPG with each port group's reference value and key. Export's port loop
        /// reads it to turn a port's portgroupKey back into a reference value. It spans every
        /// switch exported so far by this instance.
        /// </summary>
        private DVPG_Cache m_DVPG_Cache = new DVPG_Cache();

        public VIDistributedNetworkExporter(VIContext context)
        {
            this._context = context;
        }

        /// <summary>
        /// Runs the whole export in a fixed order for each switch: folder link, switch properties
        /// and port groups, port-group links, and then the active ports. The ports must come after
        /// the port groups because they rely on the cache that ExportDVPG fills. Each switch, port
        /// group and port has its own try block, so one failure skips only that item.
        /// </summary>
        public void Export()
        {
            try
            {
                // With no dictionary there is nothing to walk, so the method logs a warning and
                // writes nothing.
                if (_context.dvSwitchToActivePortListDict == null)
                {
                    Utilities.BaseLog.WriteWarn("VIDistributedNetworkExporter.Export: dvSwitchToActivePortListDict is null");
                    return;
                }

                // The keys are switch references. Each value is the list of active ports for that
                // switch, which the port loop below reads.
                foreach (var dvswitchMor in _context.dvSwitchToActivePortListDict.Keys)
                {
                    try
                    {
                        // A reference with no Value cannot be turned into a key or looked up, so
                        // it is skipped with a warning.
                        if (dvswitchMor == null || string.IsNullOrEmpty(dvswitchMor.Value))
                        {
                            Utilities.BaseLog.WriteWarn("VIDistributedNetworkExporter.Export: dvswitchMor is null");
                            continue;
                        }

                        // The switch key is computed once and reused as the target of the folder
                        // link and as the source of every port-group link below.
                        string dvswitchKey = _context.ObjectKeyGenerator.GenerateDistributedVirtualSwitchKey(dvswitchMor);

                        //NetworkKeyFolder
                        Vim.ManagedObjectReference networkFolderMor = _context.GetObjectParent(_context.GetObjectParent(dvswitchMor));
                        // The folder is taken to be the grandparent of the switch, and its type
                        // string is converted into the source type of the link. If the parent
                        // lookup yields null, reading type throws, and the per-switch catch then
                        // skips this switch's port groups and ports.
                        DataSets.VIObjectType networkFolderType = _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(networkFolderMor.type);
                        // Links the folder to the switch, using generated keys on both ends.
                        _context.mDSProxy.AddLinkProperty(
                            _context.ObjectKeyGenerator.GenerateMoRefKey(networkFolderMor),
                            dvswitchKey,
                            networkFolderType,
                            DataSets.VIObjectType.DistributedVirtualSwitch);

                        // This inner try means that a failure among the port groups ends the
                        // remaining port groups of this switch but still lets the active-port loop
                        // below run.
                        try
                        {
                            // report dv portgroups and connect with dv switch
                            List<Vim.ManagedObjectReference> dvportGroups = ExportDVS(dvswitchMor);
                            // ExportDVS can return null entries from the switch's portgroup array,
                            // and these are skipped here.
                            foreach (var dvPortGroup in dvportGroups)
                            {
                                if (dvPortGroup == null)
                                {
                                    Utilities.BaseLog.WriteWarn("VIDistributedNetworkExporter.Export: dvpgMor is null");
                                    continue;
                                }

                                // Besides storing the port group, ExportDVPG puts its key and
                                // reference value into m_DVPG_Cache, which the port loop needs. It
                                // returns an empty string only if it fails before the key is
                                // generated.
                                var dvpgKey = ExportDVPG(dvPortGroup);
                                // Decides whether the host links below are typed UplinkPortgroup
                                // or DistributedVirtualPortgroup. ExportDVPG has already made the
                                // same lookup, so each port group's config is queried twice.
                                DataSets.VIObjectType portgroupType = GetPortgroupType(dvPortGroup);

                                // The switch-to-port-group link always names
                                // DistributedVirtualPortgroup as the target type, even when
                                // portgroupType is UplinkPortgroup.
                                _context.mDSProxy.AddLinkProperty(
                                    dvswitchKey,
                                    dvpgKey,
                                    DataSets.VIObjectType.DistributedVirtualSwitch,
                                    DataSets.VIObjectType.DistributedVirtualPortgroup);

                                // connect with hosts
                                ConnectToHost(dvPortGroup, dvpgKey, portgroupType);
                            }
                        }
                        catch (Exception e)
                        {
                            Utilities.BaseLog.WriteError(e);
                            // Only SQL errors, thread aborts and cancellations escape. Any other
                            // exception is logged, and the export moves on to the next step of
                            // this switch.
                            if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
                        }

                        // One reference object serves every port in the loop below. Both of its
                        // fields are rewritten at the top of each iteration, before any use.
                        Vim.ManagedObjectReference dvPortGroupMor = new Vim.ManagedObjectReference();

                        // Iterates the active ports stored for this switch. Only ports in this
                        // list are exported, not every port of the switch.
                        foreach (var dvport in _context.dvSwitchToActivePortListDict[dvswitchMor])
                        {
                            try
                            {
                                // Ports without a portgroupKey are skipped, because the cache
                                // lookup below needs that key to find the owning port group.
                                if (dvport == null || string.IsNullOrEmpty(dvport.portgroupKey))
                                {
                                    Utilities.BaseLog.WriteWarn("VIDistributedNetworkExporter.Export: dvport is null");
                                    continue;
                                }

                                // report dvPort and add link from DPVG to this DVPort
                                var dvportKey = ExportDVPort(dvport);

                                // The type string makes the key generator and the property lookups
                                // treat this reference as a port group.
                                dvPortGroupMor.type = "DistributedVirtualPortgroup";
                                // Relies on ExportDVPG having cached this port group, either in
                                // the loop above or for an earlier switch handled by this
                                // instance.
                                dvPortGroupMor.Value = m_DVPG_Cache.Get_dvpg_MoRefVal_By_Key(dvport.portgroupKey);

                                // The type is recomputed for every port, so each port costs two
                                // more remote config lookups.
                                DataSets.VIObjectType portgroupType = GetPortgroupType(dvPortGroupMor);
                                var portGroupKey = _context.ObjectKeyGenerator.GenerateDistributedVirtualPortgroupKey(dvPortGroupMor);
                                // Links the port group to the port. The source type is
                                // UplinkPortgroup when the port belongs to an uplink port group.
                                _context.mDSProxy.AddLinkProperty(
                                    portGroupKey,
                                    dvportKey,
                                    portgroupType,
                                    DataSets.VIObjectType.DistributedVirtualPort);

                                // Links the port to the host named in its proxyHost field, so each
                                // exported port ends up with one incoming port-group link and one
                                // outgoing host link.
                                _context.mDSProxy.AddLinkProperty(
                                    dvportKey,
                                    _context.ObjectKeyGenerator.GenerateHostSystemKey(dvport.proxyHost),
                                    DataSets.VIObjectType.DistributedVirtualPort,
                                    DataSets.VIObjectType.HostSystem);
                            }
                            catch (Exception e)
                            {
                                Utilities.BaseLog.WriteError(e);
                                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Reached by failures outside the inner try blocks, such as key
                        // generation, the folder link or the port loop's own enumeration. Such a
                        // failure skips the rest of this switch only.
                        Utilities.BaseLog.WriteError("VIDistributedNetworkExporter.Export: export error occurred");
                        Utilities.BaseLog.WriteError(e);
                        if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the per-switch loop body, such as enumerating the
                // dictionary itself. A failure here ends the export of any switches not yet
                // reached.
                Utilities.BaseLog.WriteError("VIDistributedNetworkExporter.Export: export error occurred");
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Reads the port group's "host" property and links each listed host to the port group,
        /// with the host as the source. Only the first returned dynamic property is used.
        /// </summary>
        private void ConnectToHost(Vim.ManagedObjectReference dvPortGroup, string dvPortGroupKey, DataSets.VIObjectType portgroupType)
        {
            Vim.DynamicProperty[] dynProps = _context.GetObjectProperties(dvPortGroup, "host");
            // A port group with no host property gets no host links, and no warning is logged.
            if (dynProps == null || dynProps.Length == 0)
            {
                return;
            }

            // The cast and the enumeration are outside the per-host try. A value of another type,
            // or a null array, throws into Export's port-group catch and ends the remaining port
            // groups of that switch.
            Vim.ManagedObjectReference[] hosts = (Vim.ManagedObjectReference[])dynProps[0].val;
            string key = string.Empty;
            foreach (Vim.ManagedObjectReference mor in hosts)
            {
                // Each host has its own try, so one host whose key cannot be generated or linked
                // does not stop the others.
                try
                {
                    key = _context.ObjectKeyGenerator.GenerateHostSystemKey(mor);

                    _context.mDSProxy.AddLinkProperty(
                        key,
                        dvPortGroupKey,
                        DataSets.VIObjectType.HostSystem,
                        portgroupType);
                }
                catch (Exception e)
                {
                    Utilities.BaseLog.WriteError(string.Format("VIDistributedNetworkExporter.ConnectToHost: connect portgroup {0} to host error occurred", dvPortGroupKey));
                    Utilities.BaseLog.WriteError(e);
                    if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
                }
            }
        }

        /// <summary>
        /// Adds the switch object, then scans all of its properties and sends each one to a
        /// handler, chosen by property name or by value type. Returns the references from the
        /// "portgroup" property for Export to process.
        /// </summary>
        private List<Vim.ManagedObjectReference> ExportDVS(Vim.ManagedObjectReference dvsMor)
        {
            string dvsKey = _context.ObjectKeyGenerator.GenerateDistributedVirtualSwitchKey(dvsMor);
            List<Vim.ManagedObjectReference> dvportGroups = new List<Vim.ManagedObjectReference>();

            // Passes an empty string as the third argument, whereas port groups pass their
            // reference value and ports pass their port key.
            _context.mDSProxy.AddObject(dvsKey, DataSets.VIObjectType.DistributedVirtualSwitch, string.Empty);
            // The order of the checks matters. The "uuid" name is tested first, then the three
            // value types, and only then the "portgroup" name, whose value is a reference array
            // that matches none of the type checks.
            foreach (Vim.DynamicProperty dynProp in _context.GetAllObjectProperties(dvsMor))
            {
                // Properties with no name cannot be dispatched, so they are skipped with a
                // warning.
                if (dynProp == null || string.IsNullOrEmpty(dynProp.name))
                {
                    Utilities.BaseLog.WriteWarn("VIDistributedNetworkExporter.ExportDVS: prop is null or prop.name is null");
                    continue;
                }

                // The same property type is written again from config.uuid in ExportDVSConfigInfo,
                // so the switch receives it twice when both properties are present.
                if (dynProp.name == "uuid")
                {
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.Vi_DIST_VIRTUAL_SWITCH_UUID, dynProp.val);

                    // The uuid text is the key that ConnectToPnics matches against the per-host
                    // switch dictionaries to find the physical NICs.
                    if (dynProp.val != null)
                    {
                        ConnectToPnics(dvsKey, dynProp.val.ToString());
                    }
                }
                else if (dynProp.val is Vim.DVSCapability)
                {
                    // Writes the three supported-operation flags and the compatible host products.
                    ExportDVSCapability(dvsKey, (Vim.DVSCapability)dynProp.val);
                }
                else if (dynProp.val is Vim.DVSConfigInfo)
                {
                    // Writes the config fields and the default port settings, all onto the switch
                    // key.
                    ExportDVSConfigInfo(dvsKey, (Vim.DVSConfigInfo)dynProp.val);
                }
                else if (dynProp.val is Vim.DVSSummary)
                {

                }
                else if (dynProp.name == "portgroup")
                {
                    // A missing portgroup value adds nothing, so a switch without port groups
                    // returns an empty list and Export's port-group loop does nothing.
                    if (dynProp.val != null)
                    {
                        dvportGroups.AddRange((Vim.ManagedObjectReference[])dynProp.val);
                    }
                }
            }

            // May contain null entries from the property array, and Export skips those.
            return dvportGroups;
        }

        /// <summary>
        /// Stores three capability flags, each written as NOT_SET unless its specified flag is
        /// true, plus one string listing the compatible host products.
        /// </summary>
        private void ExportDVSCapability(string dvsKey, Vim.DVSCapability dVSCapability)
        {
            AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.Vi_DIST_VIRTUAL_SWITCH_DVPORT_GROUP_OPERATION_SUPPORTED, dVSCapability.dvPortGroupOperationSupportedSpecified, dVSCapability.dvPortGroupOperationSupported);
            AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.Vi_DIST_VIRTUAL_SWITCH_DVPORT_OPERATION_SUPPORTED, dVSCapability.dvPortOperationSupportedSpecified, dVSCapability.dvPortOperationSupported);
            AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.Vi_DIST_VIRTUAL_SWITCH_SVS_OPERATION_SUPPORTED, dVSCapability.dvsOperationSupportedSpecified, dVSCapability.dvsOperationSupported);

            List<string> compatibleHostStringList = new List<string>();
            // Stays NOT_SET when the capability has no product list. The property is therefore
            // always written.
            string compatibleHostComponentProductInfoString = StringHelper.NOT_SET;
            if (dVSCapability.compatibleHostComponentProductInfo != null)
            {
                foreach (Vim.DistributedVirtualSwitchHostProductSpec dVSHostProductSpec in dVSCapability.compatibleHostComponentProductInfo)
                {
                    // Each entry is the product line id and the version joined by a space. For
                    // example, a spec with productLineId "p" and version "1.0" gives the entry "p
                    // 1.0".
                    compatibleHostStringList.Add(dVSHostProductSpec.productLineId + " " + dVSHostProductSpec.version);
                }

                compatibleHostComponentProductInfoString = StringHelper.StringEnumerableToCommaSepString(compatibleHostStringList);
            }
            
            // Written through AddProperty directly, not through the helper, because the value is
            // already either a joined string or NOT_SET.
            _context.mDSProxy.AddProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_COMPATIBLE_HOST_COMPONENT_PRODUCT_INFO, compatibleHostComponentProductInfoString);
        }

        /// <summary>
        /// Stores switch configuration. EvteTo-specific fields are read only when the config is the
        /// EvteTo subtype; the default port settings are stored on the switch key itself.
        /// </summary>
        private void ExportDVSConfigInfo(string dvsKey, Vim.DVSConfigInfo dVSConfigInfo)
        {
            // The only caller passes a value that has passed an is-check and so is never null
            // here. The guard matters only for other callers.
            if (dVSConfigInfo == null)
            {
                return;
            }

            try
            {
                // These fields exist only on the EvteToDVSConfigInfo subtype. The base config type
                // skips this block and writes none of these properties, not even NOT_SET.
                if (dVSConfigInfo is Vim.EvteToDVSConfigInfo)
                {
                    // linkDiscoveryProtocolConfig is dereferenced without a null check. If it is
                    // null, the exception lands in the catch below, and none of the later config
                    // properties are written for this switch.
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_LINK_DISCOVERY_PROTOCOL_OPERATION, ((Vim.EvteToDVSConfigInfo)dVSConfigInfo).linkDiscoveryProtocolConfig.operation);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_LINK_DISCOVERY_PROTOCOL_PROTOCOL, ((Vim.EvteToDVSConfigInfo)dVSConfigInfo).linkDiscoveryProtocolConfig.protocol);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_MAX_MTU, ((Vim.EvteToDVSConfigInfo)dVSConfigInfo).maxMtu);
                    if (((Vim.EvteToDVSConfigInfo)dVSConfigInfo).pvlanConfig != null)
                    {
                        // One text entry is built per map entry from its type and its primary and
                        // secondary VLAN ids, and the entries are then joined into a single
                        // property.
                        List<string> pvlanList = new List<string>();
                        foreach (Vim.EvteToDVSPvlanMapEntry pvlanMapEntry in ((Vim.EvteToDVSConfigInfo)dVSConfigInfo).pvlanConfig)
                        {
                            pvlanList.Add("type: " + pvlanMapEntry.pvlanType + "primary: " + pvlanMapEntry.primaryVlanId.ToString() + "secondary: " + pvlanMapEntry.secondaryVlanId.ToString());
                        }

                        // When pvlanConfig is null this property is not written at all, unlike
                        // most fields, which fall back to NOT_SET.
                        AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PVLAN_CONFIG, StringHelper.StringEnumerableToCommaSepString(pvlanList));
                    }
                }

                // Without a contact object, neither contact property is written.
                if (dVSConfigInfo.contact != null)
                {
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CONTACT, dVSConfigInfo.contact.contact);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CONTACT_NAME, dVSConfigInfo.contact.name);
                }

                // Each scalar field goes through the helper, so a null field is stored through
                // GetNotSetString instead of being skipped.
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CONFIG_VERSION, dVSConfigInfo.configVersion);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CREATE_TIME, dVSConfigInfo.createTime);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DESCRIPTION, dVSConfigInfo.description);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_EXTENSION_KEY, dVSConfigInfo.extensionKey);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_MAX_PORTS, dVSConfigInfo.maxPorts);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NAME, dVSConfigInfo.name);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NUM_PORTS, dVSConfigInfo.numPorts);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NUM_STANDALONE_PORTS, dVSConfigInfo.numStandalonePorts);
                AddNotSetStringProperty(dvsKey, DataSets.VIPropType.Vi_DIST_VIRTUAL_SWITCH_UUID, dVSConfigInfo.uuid);

                // The three upgrade flags are written only when a policy object exists. Within it,
                // each flag is NOT_SET unless its specified flag is true.
                if (dVSConfigInfo.policy != null)
                {
                    AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_AUTOPREINSTALLALLOWED, dVSConfigInfo.policy.autoPreInstallAllowedSpecified, dVSConfigInfo.policy.autoPreInstallAllowed);
                    AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_AUTOUPGRADEALLOWED, dVSConfigInfo.policy.autoUpgradeAllowedSpecified, dVSConfigInfo.policy.autoUpgradeAllowed);
                    AddNotSetSpecifiedStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PARTIALUPGRADEALLOWED, dVSConfigInfo.policy.partialUpgradeAllowedSpecified, dVSConfigInfo.policy.partialUpgradeAllowed);
                }

                // The seven product-info fields are written only when productInfo is present.
                if (dVSConfigInfo.productInfo != null)
                {
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_BUILD, dVSConfigInfo.productInfo.build);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_BUNDLE_ID, dVSConfigInfo.productInfo.bundleId);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_BUNDLE_URL, dVSConfigInfo.productInfo.bundleUrl);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_FORWARDING_CLASS, dVSConfigInfo.productInfo.forwardingClass);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_NAME, dVSConfigInfo.productInfo.name);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_VENDOR, dVSConfigInfo.productInfo.vendor);
                    AddNotSetStringProperty(dvsKey, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PRODUCT_INFO_VERSION, dVSConfigInfo.productInfo.version);
                }

                // Only the name-array policy subtype carries port names. Any other policy type, or
                // null, stores NOT_SET, so this property is always written.
                if (dVSConfigInfo.uplinkPortPolicy is Vim.DVSNameArrayUplinkPortPolicy)
                {
                    AddNotSetStringProperty(
                        dvsKey,
                        DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_UPLINK_PORT_POLICY_NAMEARRAYUPLINKPORTPOLICY_UPLINKPORTNAME,
                        StringHelper.StringEnumerableToCommaSepString(((Vim.DVSNameArrayUplinkPortPolicy)dVSConfigInfo.uplinkPortPolicy).uplinkPortName));
                }
                else
                {
                    AddNotSetStringProperty(
                        dvsKey,
                        DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_UPLINK_PORT_POLICY_NAMEARRAYUPLINKPORTPOLICY_UPLINKPORTNAME,
                        StringHelper.NOT_SET);
                }

                // A null default port config writes nothing, because ExportDVPortSetting returns
                // at once.
                ExportDVPortSetting(dvsKey, dVSConfigInfo.defaultPortConfig);
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(string.Format("VIDistributedNetworkExporter.ExportDVSConfigInfo: export error occurred for {0}", dvsKey));
                Utilities.BaseLog.WriteError(e);
                // A failure partway through leaves the properties written so far in place, and all
                // later ones are missing for this switch.
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Shared by switch defaults, port-group defaults and individual port settings. Every value
        /// is written under the key passed in, so switches, port groups and ports use the same set
        /// of property types.
        /// </summary>
        private void ExportDVPortSetting(string key, Vim.DVPortSetting dVPortSetting)
        {
            if (dVPortSetting == null)
            {
                return;
            }

            try
            {
                if (dVPortSetting.blocked != null)
                {
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_BLOCKED_VALUE, dVPortSetting.blocked.valueSpecified, dVPortSetting.blocked.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_BLOCKED_VALUE, dVPortSetting.blocked.valueSpecified, dVPortSetting.blocked.value);
                }

                // Only inShapingPolicy itself is null-checked. Its four sub-values are
                // dereferenced directly, and a null one throws into the catch below, which skips
                // every later setting for this key.
                if (dVPortSetting.inShapingPolicy != null)
                {
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_INSHAPINGPOLICY_AVERAGEBANDWIDTH_VALUE, dVPortSetting.inShapingPolicy.averageBandwidth.valueSpecified, dVPortSetting.inShapingPolicy.averageBandwidth.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_INSHAPINGPOLICY_BURSTSIZE_VALUE, dVPortSetting.inShapingPolicy.burstSize.valueSpecified, dVPortSetting.inShapingPolicy.burstSize.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_INSHAPINGPOLICY_ENABLED_VALUE, dVPortSetting.inShapingPolicy.enabled.valueSpecified, dVPortSetting.inShapingPolicy.enabled.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_INSHAPINGPOLICY_PEAKBANDWIDTH_VALUE, dVPortSetting.inShapingPolicy.peakBandwidth.valueSpecified, dVPortSetting.inShapingPolicy.peakBandwidth.value);
                }

                if (dVPortSetting.outShapingPolicy != null)
                {
                    // No VI_DIST_ kind names the outbound policy; DataSets' DVPortSetting_outShapingPolicy_* kinds do.
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.DVPortSetting_outShapingPolicy_averageBandwidth, dVPortSetting.outShapingPolicy.averageBandwidth.valueSpecified, dVPortSetting.outShapingPolicy.averageBandwidth.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.DVPortSetting_outShapingPolicy_burstSize, dVPortSetting.outShapingPolicy.burstSize.valueSpecified, dVPortSetting.outShapingPolicy.burstSize.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.DVPortSetting_outShapingPolicy_enabled, dVPortSetting.outShapingPolicy.enabled.valueSpecified, dVPortSetting.outShapingPolicy.enabled.value);
                    AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.DVPortSetting_outShapingPolicy_peakBandwidth, dVPortSetting.outShapingPolicy.peakBandwidth.valueSpecified, dVPortSetting.outShapingPolicy.peakBandwidth.value);
                }

                // Stores only whether vendor-specific config exists, as the text of a boolean, not
                // its content.
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_VENDORSPECIFICCONFIG, dVPortSetting.vendorSpecificConfig != null);
                // QoS, security, uplink and VLAN settings exist only on the EvteToDVSPortSetting
                // subtype. For a base DVPortSetting the method stops here.
                if (dVPortSetting is Vim.EvteToDVSPortSetting)
                {
                    Vim.EvteToDVSPortSetting evteToDVSPortSetting = (Vim.EvteToDVSPortSetting)dVPortSetting;
                    // Each group below is written only when its object is present, so an absent
                    // group leaves its properties unwritten instead of NOT_SET.
                    if (evteToDVSPortSetting.qosTag != null)
                    {
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_VMWAREDVSPORTSETTING_QOSTAG, evteToDVSPortSetting.qosTag.valueSpecified, evteToDVSPortSetting.qosTag.value);
                    }

                    if (evteToDVSPortSetting.securityPolicy != null)
                    {
                        // The three security flags follow the same rule as elsewhere: NOT_SET
                        // unless the specified flag is true.
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_SECURITYPOLICY_ALLOWPROMISCUOUSVALUE, evteToDVSPortSetting.securityPolicy.allowPromiscuous.valueSpecified, evteToDVSPortSetting.securityPolicy.allowPromiscuous.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_SECURITYPOLICY_FORDGEDTRANSMITS_VALUE, evteToDVSPortSetting.securityPolicy.forgedTransmits.valueSpecified, evteToDVSPortSetting.securityPolicy.forgedTransmits.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_SECURITYPOLICY_MACCHANGES_VALUE, evteToDVSPortSetting.securityPolicy.macChanges.valueSpecified, evteToDVSPortSetting.securityPolicy.macChanges.value);
                    }

                    if (evteToDVSPortSetting.txUplink != null)
                    {
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_TX_UPLINK_VALUE, evteToDVSPortSetting.txUplink.valueSpecified, evteToDVSPortSetting.txUplink.value);
                    }

                    if (evteToDVSPortSetting.uplinkTeamingPolicy != null)
                    {
                        // failureCriteria and its sub-values are dereferenced without null checks,
                        // except for fullDuplex and percentage below. A missing one throws into
                        // the catch and skips the rest of this key's settings.
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_CHECKBEACON_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkBeacon.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkBeacon.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_CHECKDUPLEX_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkDuplex.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkDuplex.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_CHECKERRORPERCENT, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkErrorPercent.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkErrorPercent.value);
                        // checkSpeed is written from its value alone, with no specified flag
                        // consulted. The policy value below is handled the same way.
                        AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_CHECKSPEED_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.checkSpeed.value);

                        if (evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.fullDuplex != null)
                        {
                            AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_FULLDUPLEX_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.fullDuplex.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.fullDuplex.value);
                        }

                        if (evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.percentage != null)
                        {
                            AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_PERCENTAGE_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.percentage.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.percentage.value);
                        }

                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_FAILURECRITERIA_SPEED_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.speed.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.failureCriteria.speed.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_NOTIFYSWITCHES_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.notifySwitches.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.notifySwitches.value);
                        AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_POLICY_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.policy.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_REVERSEPOLICY_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.reversePolicy.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.reversePolicy.value);
                        AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_ROLLINGORDER_VALUE, evteToDVSPortSetting.uplinkTeamingPolicy.rollingOrder.valueSpecified, evteToDVSPortSetting.uplinkTeamingPolicy.rollingOrder.value);
                        // The active and standby uplink name lists are each joined into one
                        // string.
                        AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_UPLINKPORTORDER_ACTIVEUPLINKPORT, StringHelper.StringEnumerableToCommaSepString(evteToDVSPortSetting.uplinkTeamingPolicy.uplinkPortOrder.activeUplinkPort));
                        AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_UPLINKTEAMINGPOLICY_UPLINKPORTORDER_STANDBYUPLINKPORT, StringHelper.StringEnumerableToCommaSepString(evteToDVSPortSetting.uplinkTeamingPolicy.uplinkPortOrder.standbyUplinkPort));
                    }

                    // Exactly one property is written, and which one depends on the VLAN spec
                    // subtype. Any subtype other than these three writes no VLAN property.
                    if (evteToDVSPortSetting.vlan != null)
                    {
                        if (evteToDVSPortSetting.vlan is Vim.EvtetoDistributedVirtualSwitchPvlanSpec)
                        {
                            AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_VLAN_PVLANID_VALUE, ((Vim.EvtetoDistributedVirtualSwitchPvlanSpec)evteToDVSPortSetting.vlan).pvlanId);
                        }
                        else if (evteToDVSPortSetting.vlan is Vim.EvtetoDistributedVirtualSwitchTrunkVlanSpec)
                        {
                            // Trunk ranges become "start-end" entries before they are joined. For
                            // example, the ranges 1–10 and 20–20 give the entries "1-10" and
                            // "20-20".
                            AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_VLAN_VLANMAP, StringHelper.StringEnumerableToCommaSepString(GetListOfRangesByRangeArray(((Vim.EvtetoDistributedVirtualSwitchTrunkVlanSpec)evteToDVSPortSetting.vlan).vlanId)));
                        }
                        else if (evteToDVSPortSetting.vlan is Vim.EvtetoDistributedVirtualSwitchVlanIdSpec)
                        {
                            AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_PORT_SETTING_VLAN_VLANID_VALUE, ((Vim.EvtetoDistributedVirtualSwitchVlanIdSpec)evteToDVSPortSetting.vlan).vlanId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(string.Format("VIDistributedNetworkExporter.ExportDVPortSetting: export error occurred for {0}", key));
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Reports UplinkPortgroup when this port group appears in its parent switch's
        /// uplinkPortgroup list, and DistributedVirtualPortgroup otherwise. It makes two remote
        /// "config" lookups: one on the port group to find its switch, and one on the switch to get
        /// the uplink list.
        /// </summary>
        private DataSets.VIObjectType GetPortgroupType(Vim.ManagedObjectReference dvpgMor)
        {
            // Starts at DistributedVirtualPortgroup, so every early return and every caught error
            // yields the ordinary port-group type.
            DataSets.VIObjectType ret = DataSets.VIObjectType.DistributedVirtualPortgroup;
            try
            {
                Vim.DynamicProperty[] dynProps = _context.GetObjectProperties(dvpgMor, "config");
                if (dynProps == null || dynProps.Length == 0)
                {
                    Utilities.BaseLog.WriteError(string.Format("\"config\" property of DistributedVirtualPortgroup {0} is null or empty => {0} isUplinkPortgroup false", dvpgMor.ToString()));
                    return ret;
                }

                // If the config value is some other type, the cast throws, and the catch returns
                // the default type.
                Vim.ManagedObjectReference dvsMor = ((Vim.DVPortgroupConfigInfo)dynProps[0].val).distributedVirtualSwitch;
                if (dvsMor == null)
                {
                    Utilities.BaseLog.WriteError(string.Format("parent DistributedVirtualSwitch is null => {0} isUplinkPortgroup false", dvpgMor.ToString()));
                    return ret;
                }

                dynProps = _context.GetObjectProperties(dvsMor, "config");
                if (dynProps == null || dynProps.Length == 0)
                {
                    Utilities.BaseLog.WriteError(string.Format("\"config\" property of DistributedVirtualSwitch {0} is null or empty => {1} isUplinkPortgroup false", dvsMor.ToString(), dvpgMor.ToString()));
                    return ret;
                }

                // An empty or missing uplink list means the switch has no uplink port groups, so
                // the default type is returned without a log entry.
                Vim.ManagedObjectReference[] uplinkMore = ((Vim.DVSConfigInfo)dynProps[0].val).uplinkPortgroup;
                if (uplinkMore == null || uplinkMore.Length == 0)
                {
                    return ret;
                }

                foreach (var uplink in uplinkMore)
                {
                    // Matches on the reference Value only and ignores case. For example,
                    // "dvportgroup-12" and "DVPORTGROUP-12" count as the same port group.
                    if (string.Compare(uplink.Value, dvpgMor.Value, true) == 0)
                    {
                        ret = DataSets.VIObjectType.UplinkPortgroup;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Resets the type to the default so that a half-finished check cannot yield
                // UplinkPortgroup. This matters only when the exception is not rethrown.
                ret = DataSets.VIObjectType.DistributedVirtualPortgroup;
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }

            return ret;
        }

        /// <summary>
        /// Caches the port group for the later port loop, generates its key, adds the object with
        /// its uplink-or-ordinary type, and then dispatches its properties. Returns the generated
        /// key, or an empty string if key generation was not reached.
        /// </summary>
        private string ExportDVPG(Vim.ManagedObjectReference dvpgMor)
        {
            string dvpgKey = string.Empty;
            try
            {
                // Save dpg.MoRef.val + dpg.key to dictionary
                var key = _context.GetObjectPropertyValue(dvpgMor, "key") as string;
                // The reference value is passed first and the port-group key second. Export's port
                // loop later looks the value up by a port's portgroupKey. The as-cast gives null
                // when the "key" property is not a string.
                m_DVPG_Cache.Add_dvpg_MoRefVal_By_Key(dvpgMor.Value, key);

                string dvpgkey = _context.ObjectKeyGenerator.GenerateDistributedVirtualPortgroupKey(dvpgMor);
                // The key is kept for return straight after generation, so a failure later in this
                // method still returns it and Export still adds the switch and host links.
                dvpgKey = dvpgkey;

                DataSets.VIObjectType portgroupType = GetPortgroupType(dvpgMor);
                // The third argument is the reference value, unlike switches, which pass an empty
                // string.
                _context.mDSProxy.AddObject(dvpgkey, portgroupType, dvpgMor.Value);

                foreach (Vim.DynamicProperty dynProp in _context.GetAllObjectProperties(dvpgMor))
                {
                    if (dynProp == null || string.IsNullOrEmpty(dynProp.name))
                    {
                        Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPG: property is null or property name empty for {0}", dvpgkey));
                        continue;
                    }

                    // The config type is tested before the names, so a property named "key" or
                    // "portKeys" that held a config value would be treated as config.
                    if (dynProp.val is Vim.DVPortgroupConfigInfo)
                    {
                        ExportDVPortgroupConfigInfo(dvpgkey, (Vim.DVPortgroupConfigInfo)dynProp.val);
                    }
                    else if (dynProp.name == "key")
                    {
                        // Ports also write their own port key under
                        // DISTRIBUTED_VIRTUAL_PORTGROUP_KEY, so the object type tells the two
                        // apart.
                        AddNotSetStringProperty(dvpgkey, DataSets.VIPropType.DISTRIBUTED_VIRTUAL_PORTGROUP_KEY, dynProp.val);
                    }
                    else if (dynProp.name == "portKeys")
                    {
                        AddNotSetStringProperty(dvpgkey, DataSets.VIPropType.DISTRIBUTED_VIRTUAL_PORTGROUP_PORT_KEYS, dynProp.val);
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }

            return dvpgKey;
        }

        /// <summary>
        /// Writes port-group config under the VI_DIST_VIRTUAL_SWITCH_* property types that the
        /// switch also uses, so the object key and type are what tell them apart. Settings and
        /// policy are handled by their own helpers, and a missing one is logged as a warning.
        /// </summary>
        private void ExportDVPortgroupConfigInfo(string key, Vim.DVPortgroupConfigInfo dVPortgroupConfigInfo)
        {
            if (dVPortgroupConfigInfo != null)
            {
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DESCRIPTION, dVPortgroupConfigInfo.description);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PORTNAMEFORMAT, dVPortgroupConfigInfo.portNameFormat);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DVPG_CONFIG_INFO_TYPE, dVPortgroupConfigInfo.type);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DVPG_CONFIG_INFO_VENDORSPECIFICCONFIG, dVPortgroupConfigInfo.vendorSpecificConfig != null);

                if (dVPortgroupConfigInfo.defaultPortConfig != null)
                {
                    // The port group's default port settings are written onto the port-group key
                    // itself, under the same property types that ports use.
                    ExportDVPortSetting(key, dVPortgroupConfigInfo.defaultPortConfig);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPortgroupConfigInfo: DVPortgroupConfigInfo.defaultPortConfig is null for {0}", key));
                }

                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CONFIG_VERSION, dVPortgroupConfigInfo.configVersion);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NAME, dVPortgroupConfigInfo.name);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NUM_PORTS, dVPortgroupConfigInfo.numPorts);

                if (dVPortgroupConfigInfo.policy != null)
                {
                    ExportDVPortgroupPolicy(key, dVPortgroupConfigInfo.policy);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPortgroupConfigInfo: DVPortgroupConfigInfo.policy is null for {0}", key));
                }
            }
        }

        /// <summary>
        /// Writes the five base override flags for every policy. The three extra flags for the
        /// EvteToDVSPortgroupPolicy subtype come first, and only when the policy is that subtype.
        /// </summary>
        private void ExportDVPortgroupPolicy(string key, Vim.DVPortgroupPolicy dVPortgroupPolicy)
        {
            if (dVPortgroupPolicy != null)
            {
                if (dVPortgroupPolicy is Vim.EvteToDVSPortgroupPolicy)
                {
                    AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DVPORTGROUPPOLICY_SECURITYPOLICYOVERRIDEALLOWED, ((Vim.EvteToDVSPortgroupPolicy)dVPortgroupPolicy).securityPolicyOverrideAllowed);
                    AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DVPORTGROUPPOLICY_UPLINKTEAMINGOVERRIDEALLOWED, ((Vim.EvteToDVSPortgroupPolicy)dVPortgroupPolicy).uplinkTeamingOverrideAllowed);
                    AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DVPORTGROUPPOLICY_VLANOVERRIDEALLOWED, ((Vim.EvteToDVSPortgroupPolicy)dVPortgroupPolicy).vlanOverrideAllowed);
                }

                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_BLOCKOVERRIDEALLOWED, dVPortgroupPolicy.blockOverrideAllowed);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_LIVEPORTMOVINGALLOWED, dVPortgroupPolicy.livePortMovingAllowed);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_PORTCONFIGRESETATDISCONNECT, dVPortgroupPolicy.portConfigResetAtDisconnect);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_SHAPINGOVERRIDEALLOWED, dVPortgroupPolicy.shapingOverrideAllowed);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_VENDORCONFIGOVERRIDEALLOWED, dVPortgroupPolicy.vendorConfigOverrideAllowed);
            }
        }

        /// <summary>
        /// Adds the port object, then its scalar fields, connectee, config and state, all under the
        /// generated port key. Returns that key, or an empty string if key generation failed.
        /// </summary>
        private string ExportDVPort(Vim.DistributedVirtualPort dvport)
        {
            string dvportKey = string.Empty;
            try
            {
                string dvPortkey = _context.ObjectKeyGenerator.GenerateDistributedVirtualPortKey(dvport);
                dvportKey = dvPortkey;

                // The third argument is the port's own key, which is also stored as a property
                // below.
                _context.mDSProxy.AddObject(dvPortkey, DataSets.VIObjectType.DistributedVirtualPort, dvport.key);

                AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CONFLICT, dvport.conflict);
                AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CONFLICTPORTKEY, dvport.conflictPortKey);
                AddNotSetSpecifiedStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CONNECTIONCOOKIE, dvport.connectionCookieSpecified, dvport.connectionCookie);
                // The port's own key is stored under the port-group key property type.
                AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.DISTRIBUTED_VIRTUAL_PORTGROUP_KEY, dvport.key);
                AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_LAST_STATUS_CHANGE, dvport.lastStatusChange);

                // Without a connectee, the three channel properties are not written at all.
                if (dvport.connectee != null)
                {
                    AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CHANNEL_ADDRESS_HINT, dvport.connectee.addressHint);
                    AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CHANNEL_NICKEY, dvport.connectee.nicKey);
                    AddNotSetStringProperty(dvPortkey, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_CHANNEL_TYPE, dvport.connectee.type);
                }

                // Config and state are written by their own helpers. When either is missing, only
                // a warning is logged and the port keeps its other properties.
                if (dvport.config != null)
                {
                    ExportDVPortConfigInfo(dvPortkey, dvport.config);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPort: DistributedVirtualPort.config is null for {0}", dvPortkey));
                }

                if (dvport.state != null)
                {
                    ExportDVPortState(dvPortkey, dvport.state);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPort: DistributedVirtualPort.state is null for {0}", dvPortkey));
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }

            return dvportKey;
        }

        private void ExportDVPortState(string key, Vim.DVPortState dVPortState)
        {
            if (dVPortState != null)
            {
                // Records only whether vendor-specific state exists, as boolean text.
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_VENDORSPECIFICSTATE, dVPortState.vendorSpecificState != null);

                if (dVPortState.stats != null)
                {
                    ExportDVPortStateStats(key, dVPortState.stats);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPortState: DVPortState.stats is null for {0}", key));
                }

                if (dVPortState.runtimeInfo != null)
                {
                    ExportDVPortStateRuntimeInfo(key, dVPortState.runtimeInfo);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPortState: DVPortState.runtimeInfo is null for {0}", key));
                }
            }
        }

        /// <summary>
        /// Writes link and VLAN status for the port. The VLAN ids become "start-end" entries joined
        /// into one string.
        /// </summary>
        private void ExportDVPortStateRuntimeInfo(string key, Vim.DVPortStatus dVPortStatus)
        {
            if (dVPortStatus != null)
            {
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_BLOCKED, dVPortStatus.blocked);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_LINKEPEER, dVPortStatus.linkPeer);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_LINKUP, dVPortStatus.linkUp);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_MACADRESS, dVPortStatus.macAddress);
                // MTU and trunking mode are NOT_SET unless their specified flags are true. For
                // example, mtuSpecified false with mtu 0 stores NOT_SET, not "0".
                AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_MTU, dVPortStatus.mtuSpecified, dVPortStatus.mtu);
                AddNotSetSpecifiedStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_TRUNKINGMODE, dVPortStatus.trunkingModeSpecified, dVPortStatus.trunkingMode);
                // A null vlanIds array throws inside GetListOfRangesByRangeArray. The exception is
                // caught in ExportDVPort, so the port's state stats are kept, but any output after
                // the runtime info for this port is lost.
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_RUNTIME_VLANIDS, StringHelper.StringEnumerableToCommaSepString(GetListOfRangesByRangeArray(dVPortStatus.vlanIds)));
            }
        }

        /// <summary>
        /// Writes sixteen byte and packet counters for the port, each as its own property, with no
        /// specified flags consulted.
        /// </summary>
        private void ExportDVPortStateStats(string key, Vim.DistributedVirtualSwitchPortStatistics stats)
        {
            if (stats != null)
            {
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESINBROADCAST, stats.bytesInBroadcast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESINMULTICAST, stats.bytesInMulticast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESINUNICAST, stats.bytesInUnicast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESOUTBROADCAST, stats.bytesOutBroadcast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESOUTMULTICAST, stats.bytesOutMulticast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_BYTESOUTUNICAST, stats.bytesOutUnicast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSINBROADCAST, stats.packetsInBroadcast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSINDROPPED, stats.packetsInDropped);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSINEXCEPTION, stats.packetsInException);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSINMULTICAST, stats.packetsInMulticast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSINUNICAST, stats.packetsInUnicast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSOUTBROADCAST, stats.packetsOutBroadcast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSOUTDROPPED, stats.packetsOutDropped);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSOUTEXCEPTION, stats.packetsOutException);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSOUTMULTICAST, stats.packetsOutMulticast);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DISTRIBUTED_VIRTUAL_PORT_STATE_PORTSTATS_PACKETSOUTUNICAST, stats.packetsOutUnicast);
            }
        }

        /// <summary>
        /// Writes the port's config version, description and name under the switch's property
        /// types, then its settings onto the same port key.
        /// </summary>
        private void ExportDVPortConfigInfo(string key, Vim.DVPortConfigInfo dVPortConfigInfo)
        {
            if (dVPortConfigInfo != null)
            {
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_CONFIG_VERSION, dVPortConfigInfo.configVersion);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_DESCRIPTION, dVPortConfigInfo.description);
                AddNotSetStringProperty(key, DataSets.VIPropType.VI_DIST_VIRTUAL_SWITCH_NAME, dVPortConfigInfo.name);
                if (dVPortConfigInfo.setting != null)
                {
                    ExportDVPortSetting(key, dVPortConfigInfo.setting);
                }
                else
                {
                    Utilities.BaseLog.WriteWarn(string.Format("VIDistributedNetworkExporter.ExportDVPortState: DVPortConfigInfo.setting is null"));
                }
            }
        }

        /// <summary>
        /// Searches the context's host → switch uuid → NIC-name dictionaries for entries matching
        /// this switch's uuid, and links each matching physical NIC to the switch. Each call scans
        /// every host, so the cost grows with hosts times switches.
        /// </summary>
        private void ConnectToPnics(string dvsKey, string dvsUuid)
        {
            // Without a uuid nothing can match, so no NIC links are made.
            if (string.IsNullOrEmpty(dvsUuid))
            {
                return;
            }

            // When the context holds no host-to-switch map, the switch simply gets no NIC links.
            if (_context.hostToDvSwitchToPnic == null)
            {
                return;
            }

            try
            {
                foreach (KeyValuePair<string, Dictionary<string, List<string>>> hostToDvswitchCouple in _context.hostToDvSwitchToPnic)
                {
                    foreach (KeyValuePair<string, List<string>> dvswitchToPnicCouple in hostToDvswitchCouple.Value)
                    {
                        // The uuid match uses a current-culture comparison that ignores case, so
                        // uuids that differ only in letter case still match.
                        if (string.Compare(dvswitchToPnicCouple.Key, dvsUuid, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            foreach (string nicName in dvswitchToPnicCouple.Value)
                            {
                                _context.mDSProxy.AddLinkProperty(
                                    _context.ObjectKeyGenerator.KeyGenerator.GenerateDefaultKey(hostToDvswitchCouple.Key + "." + nicName),
                                    dvsKey,
                                    DataSets.VIObjectType.PhysicalNic,
                                    DataSets.VIObjectType.DistributedVirtualSwitch);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A single try wraps the whole scan, so the first failure stops every remaining
                // NIC link for this switch.
                Utilities.BaseLog.WriteError("Failed to export links from distributed virtual switch to pnic", e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Every property write in this class ends here. The value is turned into text by
        /// StringHelper.GetNotSetString, then stored. The returned text is used only by
        /// AddNotSetSpecifiedStringProperty.
        /// </summary>
        private string AddNotSetStringProperty(string key, DataSets.VIPropType propType, object value)
        {
            string strValue = StringHelper.GetNotSetString(value);
            _context.mDSProxy.AddProperty(key, propType, strValue);
            return strValue;
        }

        /// <summary>
        /// Handles optional values that come with a specified flag. When the flag is false, the
        /// value is ignored and NOT_SET is stored, even if the value holds a default such as 0 or
        /// false.
        /// </summary>
        private string AddNotSetSpecifiedStringProperty(string key, DataSets.VIPropType propType, bool isSpecified, object value)
        {
            string strValue = StringHelper.NOT_SET;
            if (isSpecified)
            {
                strValue = StringHelper.GetNotSetString(value);
            }

            return AddNotSetStringProperty(key, propType, strValue);
        }

        /// <summary>
        /// Turns each range into "start-end" text in input order. For example, a range 100–200
        /// becomes "100-200". A null input throws, because the foreach enumerates it directly.
        /// </summary>
        private List<string> GetListOfRangesByRangeArray(IEnumerable<Vim.NumericRange> rangeEnumerable)
        {
            List<string> list = new List<string>();
            foreach (Vim.NumericRange range in rangeEnumerable)
            {
                list.Add(range.start.ToString() + "-" + range.end.ToString());
            }

            return list;
        }
    }
}
