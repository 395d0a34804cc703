/*
 * Walks one host's property set from the management API and writes the host and its storage,
 * network, power and resource-pool details into the shared dataset through _context.mDSProxy, as
 * keyed objects, properties and parent-child links. Export is the only entry point that does real
 * work. It registers the host object first, links it to its valid parent, then sends each fetched
 * property name to a private exporter. Several of those exporters fetch more properties from the
 * server through _context.GetObjectProperties. Keys come from _context.ObjectKeyGenerator, so a
 * child object is reached again by regenerating its key from the same source object and host
 * reference. Most methods log and swallow exceptions but rethrow SqlException,
 * ThreadAbortException and OperationCanceledException, so database failures and cancellation still
 * stop the whole run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Evteto.Calderex.Vim;
using Microsoft.Data.SqlClient;
using Cyleno.Helpers;
using Cyleno.Configurator.Helpers;
using Cyleno.Visoap;

using Utilities;
using Utilities.Conversion;
using DataSets;

namespace VIDatasetCreator
{
    /// <summary>
    /// Keeps no per-host state of its own. Everything it learns goes into the shared context, so
    /// data from each exported host builds up there from one Export call to the next.
    /// </summary>
    public class VIHostExporter
    {
        #region fields

        /// <summary>
        /// Shared export context. It supplies the dataset proxy (mDSProxy), the key generator, the
        /// type converters and the server property fetches, plus the cross-host collections this
        /// class fills: mLuns, mSwitchConnectors, hostToDvSwitchToPnic and collectedData.
        /// </summary>
        private VIContext _context;

        /// <summary>
        /// Receives each datastore reference the host reports. This class adds only the
        /// host-to-datastore link after handing the datastore over.
        /// </summary>
        private VIDataStoreExporter _dsExporter;

        /// <summary>
        /// Handles the per-VM work that host data triggers: network connectors for each VM in the
        /// host's vm list, and storage export for the host's inaccessible VMs.
        /// </summary>
        private VMExporter _vmExporter;

        #endregion

        /// <summary>
        /// Stores the collaborators without checking them. Export touches _context before its try
        /// block, so a null context throws straight to the caller instead of being logged.
        /// </summary>
        public VIHostExporter(VIContext context, VIDataStoreExporter dsExporter, VMExporter vmExporter)
        {
            _context = context;

            _dsExporter = dsExporter;
            _vmExporter = vmExporter;
        }

        #region properties

        /// <summary>
        /// Shortcut to the context's VIInfo. It is used here to build the UIDs that storage links
        /// are keyed by, and to reach the networks cache that port groups and opaque networks are
        /// registered in.
        /// </summary>
        private VIInfo _info
        {
            get
            {
                return _context.Info;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Exports one host and returns true when the main pass finishes, or false when a non-fatal
        /// exception ends it early. The order is fixed: the host object and its identity properties
        /// come first, then the parent link and DPM mode, then the optional multipath data and the
        /// compute-resource figures, then one dispatch per property, and finally the
        /// inaccessible-VM storage and CPU power policy. Objects created later link back to the
        /// host key, so the host must be added before any exporter runs.
        /// </summary>
        public bool Export(ObjectContent host, bool bRemote, string srvName)
        {
            // Filled during the property pass and used only after it, so inaccessible-VM storage
            // is exported once every other host property has been written. It stays null when the
            // property set has no "vm" entry, and then that step is skipped.
            ManagedObjectReference[] vms = null;

            // Cleared at the start of every host, and again inside
            // ExportHostAndConnectorsToDataTable, so a value set while an earlier host was
            // processed does not carry over into this one.
            _context.mIsNetworkDisconnectedCreated = false;

            // Computed before the try block so the catch handler can still use the same key when
            // it falls back to recording the socket count.
            string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(host.obj);

            try
            {
                // Stays empty when the property set has no "name" entry, and the host object is
                // then added with an empty display name rather than skipped.
                string name = "";

                // A first pass that looks only for the name, because AddObject below needs the
                // display name before any property can be attached. It stops at the first "name"
                // entry. The second pass further down handles every other property.
                foreach (DynamicProperty aDP in host.propSet)
                {
                    if (aDP == null)
                    {
                        BaseLog.WriteWarn("host.propSet. DynamicProperty is null");
                        continue;
                    }

                    if (aDP.name == "name")
                    {
                        name = (string)aDP.val;

                        break;
                    }
                }

                // Creates the host object. Every AddProperty and AddLinkProperty that uses
                // hostKey, here and in the helper methods, depends on this object existing first.
                _context.mDSProxy.AddObject(hostKey, VIObjectType.HostSystem, name);

                _context.mDSProxy.AddProperty(hostKey, VIPropType.Name, name, false);
                _context.mDSProxy.AddProperty(hostKey, VIPropType.ObjectType, _context.GetObjectType(host.obj), false);
                _context.mDSProxy.AddProperty(hostKey, VIPropType.ObjectParent, _context.GetObjectParentName(host.obj), false);
                // Records the host's own moref value. ExportHostAndConnectorsToDataTable writes
                // the same property again at its end.
                _context.mDSProxy.AddProperty(hostKey, VIPropType.Moref, host.obj.Value, false);

                // The valid parent is whatever _context.GetValidParent resolves. A null result
                // only gets logged, and the host stays in the dataset without a parent link or a
                // DPM mode.
                ManagedObjectReference hostValidParent = _context.GetValidParent(host.obj);

                if (hostValidParent != null)
                {
                    // The parent key is built from the parent's moref, whatever its type. The
                    // converted parent type is passed to the link so the link records both ends'
                    // object types.
                    string parentKey = _context.ObjectKeyGenerator.GenerateMoRefKey(hostValidParent);

                    _context.mDSProxy.AddLinkProperty(parentKey, hostKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(hostValidParent.type), VIObjectType.HostSystem);

                    // A second link from the parent to the host, of kind CanReportObject. It uses
                    // the overload that takes a property type instead of the two object types.
                    _context.mDSProxy.AddLinkProperty(parentKey, hostKey, VIPropType.CanReportObject);

                    // Reads the parent's "configurationEx" property. When the lookup yields null,
                    // the whole DPM block is skipped and no HostDpmMode property is written for
                    // this host.
                    ClusterConfigInfoEx clusterConfigInfo = (ClusterConfigInfoEx)ObjectContentParser.RetrievePropertyForObject("configurationEx", _context.GetObjectProperties(hostValidParent, "configurationEx"));

                    if (clusterConfigInfo != null)
                    {
                        // The default when the cluster has no per-host DPM entry, or no
                        // dpmHostConfig list at all, for this host.
                        string dpmMode = "Off";

                        if (clusterConfigInfo.dpmHostConfig != null)
                        {
                            foreach (ClusterDpmHostConfigInfo dpmHostInfo in clusterConfigInfo.dpmHostConfig)
                            {
                                // A per-host DPM entry is matched by comparing its host reference
                                // value with this host's moref value, case-sensitively. The first
                                // match sets the mode from its behavior and enabled flag, and the
                                // loop stops there.
                                if (string.Compare(dpmHostInfo.key.Value, host.obj.Value) == 0)
                                {
                                    dpmMode = DPMModeConverter.GetDPMModeString(dpmHostInfo.behavior, dpmHostInfo.enabled);
                                    break;
                                }
                            }
                        }

                        _context.mDSProxy.AddProperty(hostKey, VIPropType.HostDpmMode, dpmMode, false);
                    }
                }
                else
                {
                    // No exception is thrown here. The export goes on and the other host data is
                    // still written.
                    BaseLog.WriteError($"GetValidParent return null for host {name}({host.obj.Value})");
                }

                // Multipath, SCSI topology and file-system volume data are collected only when
                // this registry setting is on. When it is off, none of those object trees exist
                // for the host.
                if (ReporterRegistrySettings.CollectMultiPathInfo)
                {
                    ExportHostMultipathInfo(host, name);
                }

                // Writes CPU figures taken either from the parent compute resource's summary or
                // from the host's hardware. That method catches every exception itself, so it
                // never ends Export early.
                ExportComputeResourceProperties(host.obj);

                // The main dispatch. Each property name goes to its own exporter. Names not listed
                // here are ignored, and null entries are logged and skipped. The order of the
                // property set decides the order in which the exporters run.
                foreach (DynamicProperty aDP in host.propSet)
                {
                    if (aDP == null)
                    {
                        BaseLog.WriteWarn("host.propSet. DynamicProperty is null");
                        continue;
                    }

                    switch (aDP.name)
                    {
                        // The "name" entry is the trigger for the general host fields. That method
                        // fetches its own list of 17 properties from the server rather than
                        // reading them from this property set.
                        case "name":
                            ExportHostAndConnectorsToDataTable(host);
                            break;

                        case "datastore":
                            // The datastore list is fetched again from the server inside this
                            // method. The dynamic property itself is not read.
                            ExportStoresToDataTable(host.obj, bRemote);
                            break;

                        case "config.network.pnic":
                            // Physical NICs are exported as separate objects linked to the host.
                            // The vswitch export later links them to their switches by
                            // regenerating the same NIC keys.
                            ExportPNicToDataTable(aDP, host.obj);
                            break;

                        case "config.network.vswitch":
                            // Needs the whole host ObjectContent, not just this property, because
                            // it also looks up "config.network" in the same property set to get
                            // port groups, NICs and opaque networks.
                            ExportVSwitchToDataTable(aDP, host);
                            break;

                        case "config.network.proxySwitch":
                            // Adds nothing to the dataset. It only fills
                            // _context.hostToDvSwitchToPnic with the physical NIC names attached
                            // to each distributed switch.
                            ExportProxySwitchPnics(aDP, host);
                            break;

                        case "config.network.consoleVnic":
                            // Console and regular virtual NICs go through the same exporter and
                            // differ only in the object type passed, which also decides their Name
                            // property.
                            ExportConsoleVnicToDataTable(aDP, host.obj);
                            break;

                        case "config.network.vnic":
                            ExportVnicToDataTable(aDP, host.obj);
                            break;

                        case "config.vmotion":
                            // Adds one VMotion object for the host, even when the host reports no
                            // IP configuration.
                            ExportVMotionToDataTable(aDP, host.obj);
                            break;

                        case "vm":
                            // Only remembered here. It is used after the loop, once every other
                            // property has been handled.
                            vms = (ManagedObjectReference[])aDP.val;
                            break;

                        case "summary":
                            // The EVC mode keys are turned into friendly names. If hardware is
                            // missing, the `break` leaves the switch early, so NumCpuPkgs is not
                            // written but both EVC properties already are.
                            HostListSummary summary = (HostListSummary)aDP.val;

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostCurEVCMode, EVCModeConverter.ConvertEVCModeKeyToFriendlyName(summary.currentEVCModeKey), false);
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostMaxEVCMode, EVCModeConverter.ConvertEVCModeKeyToFriendlyName(summary.maxEVCModeKey), false);

                            if (summary.hardware == null)
                            {
                                break;
                            }

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.NumCpuPkgs, summary.hardware.numCpuPkgs.ToString(), false);

                            break;

                        case "hardware":
                            // The SMBIOS UUID is taken from hardware.systemInfo. A missing
                            // hardware value or missing systemInfo writes nothing.
                            HostHardwareInfo hardwareInfo = (HostHardwareInfo)aDP.val;

                            if (hardwareInfo == null || hardwareInfo.systemInfo == null)
                            {
                                break;
                            }
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostSmbiosUuid, hardwareInfo.systemInfo.uuid, false);
                            break;

                        case "hardware.biosInfo":
                            // An empty or missing BIOS version writes nothing, so the property is
                            // either absent or holds a real string.
                            HostBIOSInfo biosInfo = (HostBIOSInfo)aDP.val;

                            if (biosInfo == null || string.IsNullOrEmpty(biosInfo.biosVersion))
                            {
                                break;
                            }

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostBiosVersion, biosInfo.biosVersion, false);
                            break;

                        case "configManager":
                            // Exports LUNs and host bus adapters from the storage system that
                            // configManager references. Its true/false result is not read here.
                            ExportStorageDeviceInfo((HostConfigManager)aDP.val, host.obj);

                            break;

                        case "config":

                            // Guards against a missing value before the `as` cast. A value of
                            // another type becomes null, and ExportHostAboutInfo logs a warning
                            // for it.
                            if (aDP != null && aDP.val != null)
                            {
                                ExportHostAboutInfo(hostKey, aDP.val as HostConfigInfo);

                            }
                            break;
                    }
                }

                // Runs only when the property pass found a "vm" entry. A host with an empty VM
                // array still reaches this call.
                if (vms != null)
                {
                    _vmExporter.ExportInaccessibleVMStorageToDataTable(vms, host.obj);
                }

                // A separate server fetch for CPU power management. Both properties are written
                // only when the fetch returns a value.
                HostCpuPowerManagementInfo cpuPowerManagementInfo = (HostCpuPowerManagementInfo)ObjectContentParser.RetrievePropertyForObject("hardware.cpuPowerManagementInfo", _context.GetObjectProperties(host.obj, "hardware.cpuPowerManagementInfo"));

                if (cpuPowerManagementInfo != null)
                {
                    _context.mDSProxy.AddProperty(hostKey, VIPropType.HostHardwareSupport, cpuPowerManagementInfo.hardwareSupport);
                    _context.mDSProxy.AddProperty(hostKey, VIPropType.HostCurrentPolicy, cpuPowerManagementInfo.currentPolicy);
                }
            }
            catch (Exception ex)
            {
            // These three exception types must reach the caller. A database failure or a
            // cancellation stops the whole run instead of being logged as a per-host failure.
            if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
            {
                throw;
            }

                // Best-effort recovery. After a failure it tries once more to record the socket
                // count from a fresh fetch, so even a host that failed half way keeps its
                // NoOfSockets value. Only the first returned property is used, and only if its
                // name matches, ignoring case.
                try
                {
                    DynamicProperty[] aDP = _context.GetObjectProperties(host.obj, ["hardware.cpuInfo.numCpuPackages"]);

                    if (aDP != null && aDP.Length != 0)
                    {
                        if (string.Compare(aDP[0].name, "hardware.cpuInfo.numCpuPackages", true) == 0)
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.NoOfSockets, aDP[0].val.ToString(), true);
                        }
                    }
                }
                catch (Exception getEx)
                {
                    BaseLog.WriteLog(getEx);

                    // The same rule as the outer handler: fatal exception types escape even from
                    // the recovery attempt. Other exceptions are logged, and the original
                    // exception is logged after them.
                    if (getEx is SqlException || getEx is System.Threading.ThreadAbortException || getEx is OperationCanceledException)
                    {
                        throw;
                    }
                }

                BaseLog.WriteLog(ex);

                // Signals a partial export to the caller. Objects and properties written before
                // the failure stay in the dataset.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Convenience overload that passes false for bRemote.
        /// </summary>
        public bool Export(ObjectContent host, string srvName)
        {
            return Export(host, false, srvName);
        }

        /// <summary>
        /// Writes four product fields from the host's config. Each value goes through
        /// StringHelper.GetNotSetString, so a missing field is stored as whatever placeholder that
        /// helper returns instead of null.
        /// </summary>
        private void ExportHostAboutInfo(string hostKey, HostConfigInfo hostConfigInfo)
        {
            try
            {
                // A missing config or product only logs a warning. No About properties are
                // written, and the method returns without an exception.
                if (hostConfigInfo == null || hostConfigInfo.product == null)
                {
                    BaseLog.WriteWarn("VIHostExporter.ExportHostAboutInfo: hostConfigInfo is null or hostConfigInfo.product is null");
                    return;
                }

                _context.mDSProxy.AddProperty(hostKey, VIPropType.HostApiVersion, StringHelper.GetNotSetString(hostConfigInfo.product.apiVersion));
                _context.mDSProxy.AddProperty(hostKey, VIPropType.HostBuild, StringHelper.GetNotSetString(hostConfigInfo.product.build));
                _context.mDSProxy.AddProperty(hostKey, VIPropType.HostProductName, StringHelper.GetNotSetString(hostConfigInfo.product.name));
                _context.mDSProxy.AddProperty(hostKey, VIPropType.HostProductVersion, StringHelper.GetNotSetString(hostConfigInfo.product.version));
            }
            catch (Exception ex)
            {
                // The host key is logged first so the exception entry that follows can be tied to
                // a host.
                BaseLog.WriteError($"VIHostExporter.ExportHostAboutInfo: export AboutInfo error occurred for {hostKey}");
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs the three configManager-based storage exporters for one host, in a fixed order:
        /// file-system volumes, then multipath, then SCSI topology. They share one try block, so an
        /// exception in the volume export skips the other two for this host. It is logged, and
        /// fatal types are rethrown.
        /// </summary>
        private void ExportHostMultipathInfo(ObjectContent host, string hostName)
        {
            // A null host or an empty property set is logged as an error. It is not treated as a
            // normal case.
            if (host == null || host.propSet == null || host.propSet.Length == 0)
            {
                BaseLog.WriteError("VIHostExporter.ExportHostMultipathInfo: host is null or propSet is empty");
                return;
            }

            foreach (DynamicProperty property in host.propSet)
            {
                if (property == null)
                {
                    BaseLog.WriteWarn("host.propSet. DynamicProperty is null");
                    continue;
                }

                try
                {
                    // The name is compared with the ordinal-free string.Compare, case-sensitively.
                    // Only the first "configManager" entry is processed, because of the break
                    // below.
                    if (string.Compare(property.name, "configManager") == 0)
                    {
                        ExportFileSystemVolumeInfo((HostConfigManager)property.val, host.obj);

                        ExportMultipathInfo((HostConfigManager)property.val, host.obj, hostName);

                        ExportSCSITopology((HostConfigManager)property.val, host.obj);

                        break;
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the host's CPU totals. If the host's parent is a compute resource, the values
        /// come from that resource's summary through ExporterHelper. Otherwise they are computed
        /// from the host's own hardware. When the parent reference is null, nothing is written and
        /// nothing is logged.
        /// </summary>
        private void ExportComputeResourceProperties(ManagedObjectReference hostMoRef)
        {
            try
            {
                if (hostMoRef == null)
                {
                    BaseLog.WriteError("VIHostExporter.ExportComputeResourceProperties: hostMoRef is null");
                    return;
                }

                // Fetches the "parent" property again from the server and extracts the reference
                // from the returned dynamic properties.
                ManagedObjectReference crMoRef = ObjectContentParser.GetMORbyDynamicProperty(_context.GetObjectProperties(hostMoRef, ["parent"]));

                string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                if (crMoRef != null)
                {
                    if (VITypeHelper.IsComputeResource(crMoRef))
                    {
                        // The compute-resource summary is written against the host key, not the
                        // compute resource's key.
                        ComputeResourceSummary summary = (ComputeResourceSummary)ObjectContentParser.RetrievePropertyForObject("summary", _context.GetObjectProperties(crMoRef, ["summary"]));

                        ExporterHelper.ExportComputeResourceSummary(_context, hostKey, summary);
                    }
                    else
                    {
                        // The fallback path reads hardware.cpuInfo directly from the host. Without
                        // cpuInfo, only an error is logged and no CPU properties are written.
                        HostHardwareInfo hardwareInfo = (HostHardwareInfo)ObjectContentParser.RetrievePropertyForObject("hardware", _context.GetObjectProperties(hostMoRef, ["hardware"]));

                        if (hardwareInfo != null && hardwareInfo.cpuInfo != null)
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.CPU, hardwareInfo.cpuInfo.numCpuCores.ToString());
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.Threads, hardwareInfo.cpuInfo.numCpuThreads.ToString());

                            // Converts the core clock from Hz to MHz in two divisions, with an int
                            // cast in between. Example: 2,600,000,000 Hz gives 2,600,000, then
                            // 2600 MHz. With 8 cores, tMHZ becomes 20800.
                            int coreMHz = (int)(hardwareInfo.cpuInfo.hz / 1000) / 1000;
                            int totalMHz = hardwareInfo.cpuInfo.numCpuCores * coreMHz;

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.tMHZ, totalMHz.ToString());
                        }
                        else
                        {
                            BaseLog.WriteError($"Cannot get cpu info for host {hostMoRef.Value}");
                        }
                    }
                }
            }
            catch
            {
                // This bare catch has no rethrow branch. Every exception, whatever its type, ends
                // here with just the log line.
                BaseLog.WriteError($"VIHostExporter.ExportComputeResourceProperties: export compute resource properties error for {hostMoRef.Value}");
            }
        }

        /// <summary>
        /// Fetches 17 general host properties in one server call and writes each one it recognizes.
        /// It also creates the host-to-resource-pool links and the VM network connectors. It runs
        /// when Export meets the "name" property, so after the host object already exists.
        /// </summary>
        private void ExportHostAndConnectorsToDataTable(ObjectContent host)
        {
            _context.mIsNetworkDisconnectedCreated = false;

            string[] hostProps = new string[] {
                    "config.product.fullName", "hardware.memorySize", "hardware.systemInfo.vendor", "hardware.systemInfo.model"
                    , "hardware.cpuInfo.numCpuPackages", "hardware.cpuPkg", "config.hyperThread.available", "hardware.cpuInfo.numCpuCores", "summary.hardware.cpuMhz", "runtime.powerState"
                    , "runtime.bootTime", "summary.quickStats.overallCpuUsage", "summary.quickStats.overallMemoryUsage", "summary.hardware.numCpuPkgs", "parent", "runtime", "vm"
                };

            DynamicProperty[] propSet;

            // A null result means the fetch failed or returned nothing. The method then returns at
            // once and skips even the closing Moref property.
            propSet = _context.GetObjectProperties(host.obj, hostProps);

            if (propSet == null)
            {
                return;
            }

            string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(host.obj);

            try
            {
                foreach (DynamicProperty aDP in propSet)
                {
                    if (aDP == null)
                    {
                        BaseLog.WriteWarn("ExportHostAndConnectorsToDataTable propSet. DynamicProperty is null");
                        continue;
                    }

                    // Each property has its own try, so one bad value, such as an unexpected cast,
                    // is logged and the remaining properties are still written.
                    try
                    {
                        switch (aDP.name)
                        {
                        case "summary.hardware.cpuMhz":
                        {
                            // StringHelper.GetNotSetString turns a missing value into its
                            // placeholder. The properties that call aDP.val.ToString() directly
                            // instead throw on null and fall into the per-property catch.
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.Cpu, StringHelper.GetNotSetString(aDP.val), false);
                        }
                        break;

                        case "config.product.fullName":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostProduct, aDP.val.ToString(), true);
                        }
                        break;

                        case "summary.quickStats.overallCpuUsage":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostCpuusageMHz, StringHelper.GetNotSetString(aDP.val), false);
                        }
                        break;

                        case "summary.quickStats.overallMemoryUsage":
                        {
                            // The reported usage is passed to NumConverter as bytes to megabytes
                            // when it parses as a long. A value that does not parse, such as the
                            // not-set placeholder, is stored as is.
                            string memoryUsageMB = StringHelper.GetNotSetString(aDP.val);

                            long dummyLong = 0;

                            if (long.TryParse(memoryUsageMB, out dummyLong))
                            {
                                memoryUsageMB = NumConverter.ConvertToString(dummyLong, NumConverter.Measure.B, NumConverter.Measure.MB);
                            }

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostMemoryUsageMB, memoryUsageMB, false);
                        }
                        break;

                        case "runtime.powerState":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.OpState, StringHelper.GetNotSetString(aDP.val), false);
                        }
                        break;

                        case "runtime.bootTime":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostLastBootTime, StringHelper.GetNotSetString(aDP.val), false);
                        }
                        break;

                        case "hardware.memorySize":
                        {
                            // The raw byte count is stored twice, as RAM and as HostMemoryTotal.
                            // It is also stored in GiB with two decimals and an invariant culture.
                            // Example: 137438953472 bytes gives "128.00".
                            long ramSizeBytes = (long)aDP.val;

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.RAM, $"{ramSizeBytes}", false);

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostMemoryTotal, $"{ramSizeBytes}", false);

                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostMemoryTotalGB, (ramSizeBytes / 1024.0 / 1024.0 / 1024.0).ToString("F2", CultureInfo.InvariantCulture), false);
                        }
                        break;

                        case "hardware.systemInfo.vendor":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.Manufacturer, aDP.val.ToString(), true);
                        }
                        break;

                        case "hardware.systemInfo.model":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.Model, aDP.val.ToString(), true);
                        }
                        break;

                        case "hardware.cpuInfo.numCpuPackages":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.NoOfSockets, aDP.val.ToString(), true);
                        }
                        break;

                        case "hardware.cpuPkg":
                        {
                            // CPUModel comes from the first package only, and NoOfLogicalCpus gets
                            // the package count. Example: two packages give "2". A null or empty
                            // array writes neither property.
                            HostCpuPackage[] cpuPkgInfo = (HostCpuPackage[])aDP.val;

                            if (cpuPkgInfo != null && cpuPkgInfo.Length != 0)
                            {
                                _context.mDSProxy.AddProperty(hostKey, VIPropType.CPUModel, cpuPkgInfo[0].description, true);
                            }

                            if (cpuPkgInfo != null && cpuPkgInfo.Length != 0)
                            {
                                _context.mDSProxy.AddProperty(hostKey, VIPropType.NoOfLogicalCpus, cpuPkgInfo.Length.ToString(), true);
                            }
                        }
                        break;

                        case "hardware.cpuInfo.numCpuCores":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostCpuCoreCount, aDP.val.ToString(), true);
                        }
                        break;

                        case "config.hyperThread.available":
                        {
                            _context.mDSProxy.AddProperty(hostKey, VIPropType.HostCpuThreadCount, aDP.val.ToString(), true);
                        }
                        break;

                        case "parent":
                        {
                            // The parent is resolved again through the context instead of using
                            // aDP.val. Its resource pool tree is then linked to this host.
                            ManagedObjectReference parentMoRef = _context.GetObjectParent(host.obj);

                            ExportHostToResourcePoolsConnector(parentMoRef, host.obj);
                        }
                        break;

                        case "runtime":
                        {
                            HostRuntimeInfo runtime = (HostRuntimeInfo)aDP.val;

                            // A null runtime writes nothing. Otherwise the connection state enum
                            // is stored by name, and the maintenance flag is stored as the yes/no
                            // string that StringHelper produces.
                            if (runtime != null)
                            {
                                _context.mDSProxy.AddProperty(hostKey, VIPropType.ConnectionState, runtime.connectionState.ToString(), false);
                                _context.mDSProxy.AddProperty(hostKey, VIPropType.HostInMaintenanceModeFlag, (StringHelper.GetYesNoNotSetStringByBool(true, runtime.inMaintenanceMode)), false);
                            }
                        }
                        break;

                        case "vm":
                        {
                            // Each VM is sent to the VM exporter on its own. Any exception there,
                            // fatal types included, is logged only at debug level and swallowed,
                            // so one VM never stops the rest.
                            ManagedObjectReference[] vmMoRefArray = (ManagedObjectReference[])aDP.val;

                            if (vmMoRefArray != null)
                            {
                                foreach (ManagedObjectReference vmMoref in vmMoRefArray)
                                {
                                    try
                                    {
                                        _vmExporter.ExportVmToNetworkConnectorsToDataTable(vmMoref, host.obj);
                                    }
                                    catch (Exception vmEx)
                                    {
                                        BaseLog.WriteDebug($"Exception from ExportVmToNetworkConnectorsToDataTable ({vmMoref.Value})");
                                        BaseLog.WriteDebug(vmEx);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            // Written after the loop, so it is present whenever the property fetch returned data,
            // even if individual properties failed.
            _context.mDSProxy.AddProperty(hostKey, VIPropType.Moref, host.obj.Value, false);
        }

        /// <summary>
        /// Links the host into the resource-pool hierarchy of its parent. It reads the parent's
        /// root pool and chooses an owner for the pool tree, then walks every child pool through
        /// ExportChildResourcePoolsConnector. Null arguments are logged and end the method with
        /// nothing written.
        /// </summary>
        private void ExportHostToResourcePoolsConnector(ManagedObjectReference parent, ManagedObjectReference host)
        {
            if (parent == null)
            {
                BaseLog.WriteError("VIHostExporter.ExportHostToResourcePoolsConnector: parent == null");

                return;
            }

            if (host == null)
            {
                BaseLog.WriteError("VIHostExporter.ExportHostToResourcePoolsConnector: host == null");

                return;
            }

            ManagedObjectReference rpMoRef = null;

            try
            {
                // Only the first returned property is used. Its value is expected to be the root
                // pool reference of the parent compute resource or cluster.
                DynamicProperty[] propSet = _context.GetObjectProperties(parent, ["resourcePool"]);

                if (propSet != null && propSet.Length != 0)
                {
                    rpMoRef = (ManagedObjectReference)propSet[0].val;

                    if (rpMoRef != null)
                    {
                        string rpKey = _context.ObjectKeyGenerator.GenerateResourcePoolKey(rpMoRef);

                        string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(host);

                        // A direct host-to-pool link is added only when the parent is not a
                        // cluster compute resource. Hosts in a cluster do not get a link to the
                        // cluster's root pool.
                        if (!VITypeHelper.IsClusterComputeResource(parent))
                        {
                            _context.mDSProxy.AddLinkProperty(hostKey, rpKey, VIObjectType.HostSystem, VIObjectType.ResourcePool);
                        }

                        // The pool's owner becomes the owner of every child-pool link. When the
                        // owner is missing or is a compute resource, the host itself takes its
                        // place. Example: the root pool of a standalone host whose owner is a
                        // compute resource ends up owned by the host.
                        ManagedObjectReference rpParent = (ManagedObjectReference)_context.GetObjectPropertyValue(rpMoRef, "owner");

                        if (rpParent == null || VITypeHelper.IsComputeResource(rpParent))
                        {
                            rpParent = host;
                        }

                        string rpParentKey = _context.ObjectKeyGenerator.GenerateMoRefKey(rpParent);

                        VIObjectType rpParentVIType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(rpParent);

                        // Starts the recursive walk from the root pool. The root itself gets no
                        // owner link here, only its descendants do.
                        ExportChildResourcePoolsConnector(rpParentKey, rpParentVIType, rpMoRef);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Recursively links every pool under `o`. Each child gets a link from its direct parent
        /// pool and a link from ownerKey. Example: root R with child A, which has child B, gives
        /// links R→A, owner→A, A→B and owner→B. The recursion stops when a pool's resourcePool list
        /// is empty or missing, so the depth matches the pool tree.
        /// </summary>
        private void ExportChildResourcePoolsConnector(string ownerKey, VIObjectType ownerType, ManagedObjectReference o)
        {
            ManagedObjectReference[] propRPs = null;

            try
            {
                // Each call costs one server fetch of the pool's child list, so a tree of N pools
                // costs N fetches.
                DynamicProperty[] propSet = _context.GetObjectProperties(o, ["resourcePool"]);

                if (propSet != null && propSet.Length != 0)
                {
                    propRPs = (ManagedObjectReference[])propSet[0].val;

                    if (propRPs != null)
                    {
                        foreach (ManagedObjectReference propRP in propRPs)
                        {
                            if (propRP != null)
                            {
                                try
                                {
                                    // Both keys are generated from morefs with the generic
                                    // generator, so pool keys here match those built from the same
                                    // references elsewhere.
                                    string propRPKey = _context.ObjectKeyGenerator.GenerateMoRefKey(propRP);
                                    string rpKey = _context.ObjectKeyGenerator.GenerateMoRefKey(o);

                                    _context.mDSProxy.AddLinkProperty(rpKey, propRPKey, VIObjectType.ResourcePool, VIObjectType.ResourcePool);
                                    _context.mDSProxy.AddLinkProperty(ownerKey, propRPKey, ownerType, VIObjectType.ResourcePool);

                                    // Recurses with the same owner, so every pool at any depth is
                                    // linked to the original owner, not to its grandparent pool.
                                    ExportChildResourcePoolsConnector(ownerKey, ownerType, propRP);
                                }
                                catch (Exception ex)
                                {
                                    // A failure in one child is logged, and its siblings are still
                                    // processed. The outer catch only covers the fetch and the
                                    // cast of the child list.
                                    BaseLog.WriteError(ex);

                                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                    {
                                        throw;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the object tree MultiPathInfo → logical unit → path under the host from
        /// storageDeviceInfo.multipathInfo. A missing configManager, storage system, host
        /// reference, fetch result or LUN list returns silently without creating the MultiPathInfo
        /// object.
        /// </summary>
        private void ExportMultipathInfo(HostConfigManager hostConfigManager, ManagedObjectReference hostMoRef, string hostName)
        {
            if (hostConfigManager == null || hostConfigManager.storageSystem == null)
            {
                return;
            }

            if (hostMoRef == null)
            {
                return;
            }

            // A separate server fetch on the storage system object. It is not read from the host's
            // own property set.
            DynamicProperty[] propSet = _context.GetObjectProperties(hostConfigManager.storageSystem, ["storageDeviceInfo"]);

            if (propSet == null || propSet.Length == 0)
            {
                return;
            }

            try
            {
                if (propSet[0] == null || propSet[0].val == null)
                    return;

                HostStorageDeviceInfo storageDeviceInfo = (HostStorageDeviceInfo)propSet[0].val;

                if (storageDeviceInfo.multipathInfo == null || storageDeviceInfo.multipathInfo.lun == null)
                    return;

                // One MultiPathInfo object per host. Its key is generated from the host reference
                // and is used as the parent of every logical unit below.
                string keyPrefix = _context.ObjectKeyGenerator.GenerateMultipathInfoKey(hostMoRef);

                _context.mDSProxy.AddObject(keyPrefix, VIObjectType.MultiPathInfo, "MultiPathInfo");

                string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                _context.mDSProxy.AddLinkProperty(parentKey, keyPrefix, VIObjectType.HostSystem, VIObjectType.MultiPathInfo);

                int logicalUnitCounter = 0;

                foreach (HostMultipathInfoLogicalUnit unit in storageDeviceInfo.multipathInfo.lun)
                {
                    if (unit == null)
                    {
                        BaseLog.WriteWarn("ExportMultiPathInfo storageDeviceInfo.multipathInfo.lun. HostMultipathInfoLogicalUnit is null");
                        continue;
                    }

                    try
                    {
                        // Logical-unit and path keys are generated from the item and the host
                        // reference, so the same LUN seen from another host gets a different key.
                        string luKeyPrefix = _context.ObjectKeyGenerator.GenerateHostMultipathInfoLogicalUnitKey(unit, hostMoRef);

                        _context.mDSProxy.AddObject(luKeyPrefix, VIObjectType.HostMultipathInfoLogicalUnit, "HostMultipathInfoLogicalUnit");

                        _context.mDSProxy.AddLinkProperty(keyPrefix, luKeyPrefix, VIObjectType.MultiPathInfo, VIObjectType.HostMultipathInfoLogicalUnit);

                        _context.mDSProxy.AddProperty(luKeyPrefix, VIPropType.Id, unit.id, false);
                        _context.mDSProxy.AddProperty(luKeyPrefix, VIPropType.Key, unit.key, false);
                        _context.mDSProxy.AddProperty(luKeyPrefix, VIPropType.Lun, unit.lun, false);

                        // The policy is stored as the readable text that LunPolicyExporter
                        // produces from the unit.
                        string policyValue = LunPolicyExporter.GetHumanReadablePolicyValue(unit);

                        _context.mDSProxy.AddProperty(luKeyPrefix, VIPropType.Policy, policyValue, false);

                        int pathCounter = 0;

                        // Each path has its own try, so a failing path is logged without dropping
                        // the unit's other paths. Everything at unit level, including this loop,
                        // sits inside the per-unit try.
                        foreach (HostMultipathInfoPath path in unit.path)
                        {
                            if (path == null)
                            {
                                BaseLog.WriteWarn("ExportMultiPathInfo lun.path. HostMultipathInfoPath is null");
                                continue;
                            }

                            try
                            {
                                string pathKeyPrefix = _context.ObjectKeyGenerator.GenerateHostMultipathInfoPathKey(path, hostMoRef);

                                _context.mDSProxy.AddObject(pathKeyPrefix, VIObjectType.HostMultipathInfoPath, "HostMultipathInfoPath");

                                _context.mDSProxy.AddLinkProperty(luKeyPrefix, pathKeyPrefix, VIObjectType.HostMultipathInfoLogicalUnit, VIObjectType.HostMultipathInfoPath);

                                _context.mDSProxy.AddProperty(pathKeyPrefix, VIPropType.Name, path.name, false);
                                _context.mDSProxy.AddProperty(pathKeyPrefix, VIPropType.PathState, path.pathState, false);
                                _context.mDSProxy.AddProperty(pathKeyPrefix, VIPropType.Adapter, path.adapter, false);

                                // Only iSCSI transports are exported. Any other transport type
                                // becomes null through `as`, and the call below then writes
                                // nothing.
                                HostInternetScsiTargetTransport transport = path.transport as HostInternetScsiTargetTransport;

                                this.ExportHostInternetScsiTargetTransport(transport, hostMoRef.Value, pathKeyPrefix, VIObjectType.HostMultipathInfoPath, hostMoRef);
                            }
                            catch (Exception ex)
                            {
                                BaseLog.WriteError(ex);

                                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                {
                                    throw;
                                }
                            }

                            pathCounter++;
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }

                    logicalUnitCounter++;
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds SCSITopology → adapter (interface) → target → LUN under the host, with each
        /// target's iSCSI transport. Afterwards it always exports the plug-store topology for the
        /// same storage device info. An adapter list that is null or empty skips the SCSI tree but
        /// not the plug-store export.
        /// </summary>
        private void ExportSCSITopology(HostConfigManager hostConfigManager, ManagedObjectReference hostMoRef)
        {
            // hostConfigManager is dereferenced before the try block. A null argument throws to
            // ExportHostMultipathInfo, which logs it.
            DynamicProperty[] propSet = _context.GetObjectProperties(hostConfigManager.storageSystem, ["storageDeviceInfo"]);

            if (propSet == null || propSet.Length == 0)
            {
                return;
            }

            try
            {
                HostStorageDeviceInfo storageDeviceInfo = (HostStorageDeviceInfo)propSet[0].val;

                // scsiTopology is dereferenced without a null check. If it is missing, the
                // exception lands in the outer catch and the plug-store export below is skipped as
                // well.
                if (storageDeviceInfo.scsiTopology.adapter != null && storageDeviceInfo.scsiTopology.adapter.Length != 0)
                {
                    string keyPrefix = _context.ObjectKeyGenerator.GenerateSCSITopologyKey(hostMoRef);

                    string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                    _context.mDSProxy.AddObject(keyPrefix, VIObjectType.SCSITopology, "SCSI Topology");

                    _context.mDSProxy.AddLinkProperty(parentKey, keyPrefix, VIObjectType.HostSystem, VIObjectType.SCSITopology);

                    int adapterCounter = 0;

                    foreach (HostScsiTopologyInterface adapter in storageDeviceInfo.scsiTopology.adapter)
                    {
                        try
                        {
                            if (adapter == null)
                            {
                                BaseLog.WriteWarn("ExportSCSITopology storageDeviceInfo.scsiTopology.adapter. adapter is null");

                                continue;
                            }

                            // A null adapter is skipped by `continue` inside the try. The
                            // increment after the try is then skipped too.
                            string adapterKey = _context.ObjectKeyGenerator.GenerateHostScsiTopologyInterfaceKey(adapter, hostMoRef);

                            _context.mDSProxy.AddObject(adapterKey, VIObjectType.HostScsiTopologyInterface, "HostScsiTopologyInterface");

                            _context.mDSProxy.AddLinkProperty(keyPrefix, adapterKey, VIObjectType.SCSITopology, VIObjectType.HostScsiTopologyInterface);

                            _context.mDSProxy.AddProperty(adapterKey, VIPropType.Key, adapter.key, false);
                            _context.mDSProxy.AddProperty(adapterKey, VIPropType.Adapter, adapter.adapter, false);

                            if (adapter.target != null && adapter.target.Length != 0)
                            {
                                int targetCounter = 0;

                                // Targets have no null check before use. A null target throws
                                // inside its own try and is logged, and the next target goes on.
                                foreach (HostScsiTopologyTarget target in adapter.target)
                                {
                                    try
                                    {
                                        string targetKey = _context.ObjectKeyGenerator.GenerateHostScsiTopologyTargetKey(target, hostMoRef);

                                        _context.mDSProxy.AddObject(targetKey, VIObjectType.HostScsiTopologyTarget, "HostScsiTopologyTarget");

                                        _context.mDSProxy.AddLinkProperty(adapterKey, targetKey, VIObjectType.HostScsiTopologyInterface, VIObjectType.HostScsiTopologyTarget);

                                        _context.mDSProxy.AddProperty(targetKey, VIPropType.Key, adapter.key, false);

                                        _context.mDSProxy.AddProperty(targetKey, VIPropType.Target, target.target.ToString(), false);

                                        // LUNs are linked to their target. The ScsiLunKey property
                                        // stores the LUN's scsiLun key, which matches the key
                                        // LunVolume objects are built from in
                                        // ExportStorageDeviceInfo.
                                        if (target.lun != null && target.lun.Length != 0)
                                        {
                                            int lunCounter = 0;

                                            foreach (HostScsiTopologyLun lun in target.lun)
                                            {
                                                if (lun == null)
                                                {
                                                    BaseLog.WriteWarn("ExportSCSITopology target.lun. HostScsiTopologyLun is null");

                                                    continue;
                                                }

                                                try
                                                {
                                                    string lunKey = _context.ObjectKeyGenerator.GenerateHostScsiTopologyLunKey(lun, hostMoRef);

                                                    _context.mDSProxy.AddObject(lunKey, VIObjectType.HostScsiTopologyLun, "HostScsiTopologyLun");

                                                    _context.mDSProxy.AddLinkProperty(targetKey, lunKey, VIObjectType.HostScsiTopologyTarget, VIObjectType.HostScsiTopologyLun);

                                                    _context.mDSProxy.AddProperty(lunKey, VIPropType.Key, lun.key, false);

                                                    _context.mDSProxy.AddProperty(lunKey, VIPropType.Lun, lun.lun.ToString(), false);

                                                    _context.mDSProxy.AddProperty(lunKey, VIPropType.ScsiLunKey, lun.scsiLun, false);
                                                }
                                                catch (Exception ex)
                                                {
                                                    BaseLog.WriteError(ex);

                                                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                                    {
                                                        throw;
                                                    }
                                                }

                                                lunCounter++;
                                            }
                                        }

                                        // Only iSCSI transports are exported, as in the multipath
                                        // export. Other transport types are dropped by the `as`
                                        // cast.
                                        HostInternetScsiTargetTransport transport = target.transport as HostInternetScsiTargetTransport;

                                        this.ExportHostInternetScsiTargetTransport(transport, hostMoRef.Value, targetKey, VIObjectType.HostScsiTopologyInterface, hostMoRef);
                                    }
                                    catch (Exception ex)
                                    {
                                        BaseLog.WriteError(ex);

                                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                        {
                                            throw;
                                        }
                                    }
                                }

                                targetCounter++;
                            }
                        }
                        catch (Exception ex)
                        {
                            BaseLog.WriteError(ex);

                            if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                            {
                                throw;
                            }
                        }

                        adapterCounter++;
                    }
                }

                // The plug-store topology hangs directly under the host object. The moref value
                // passed as keyPrefix is forwarded to the child exporters unchanged.
                string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                ExportHostPlugStoreTopology(storageDeviceInfo, hostMoRef.Value, hostKey, VIObjectType.HostSystem, hostMoRef);
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a HostTargetTransport object for an iSCSI transport, links it under parentKey
        /// with the given parentType, and stores every non-null address with its index plus the
        /// alias and name. A null transport writes nothing. The key comes from the transport and
        /// the host reference.
        /// </summary>
        private void ExportHostInternetScsiTargetTransport(HostInternetScsiTargetTransport transport, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            HostInternetScsiTargetTransport iSCSITransport = transport;

            try
            {
                if (iSCSITransport != null)
                {
                    string iSCSITransportKey = string.Empty;

                    if (iSCSITransport.address != null && iSCSITransport.address.Length != 0)
                    {
                        iSCSITransportKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiTargetTransportKey(transport, parentHost);
                    }
                    else
                    {
                        iSCSITransportKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiTargetTransportKey(transport, parentHost);
                    }

                    // The transport object is created and linked before its properties are
                    // written, so a failure on one property still leaves the object in place.
                    _context.mDSProxy.AddObject(iSCSITransportKey, VIObjectType.HostTargetTransport, "HostTargetTransport");
                    _context.mDSProxy.AddLinkProperty(parentKey, iSCSITransportKey, parentType, VIObjectType.HostTargetTransport);

                    if (iSCSITransport.address != null)
                    {
                        // Addresses are stored through AddPropertyEx with their array index.
                        // Example: three addresses give indices 0, 1 and 2. A null entry is
                        // skipped, but its index is not reused.
                        for (int addressCounter = 0; addressCounter < iSCSITransport.address.Length; addressCounter++)
                        {
                            if (iSCSITransport.address[addressCounter] == null)
                            {
                                BaseLog.WriteWarn("ExportHostInternetScsiTargetTransport iSCSITransport.address[addressCounter] is null");

                                continue;
                            }

                            _context.mDSProxy.AddPropertyEx(iSCSITransportKey, iSCSITransportKey, VIPropType.Address, addressCounter, iSCSITransport.address[addressCounter], false);
                        }
                    }

                    _context.mDSProxy.AddProperty(iSCSITransportKey, VIPropType.IScsiAlias, iSCSITransport.iScsiAlias, false);
                    _context.mDSProxy.AddProperty(iSCSITransportKey, VIPropType.IScsiName, iSCSITransport.iScsiName, false);
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates the host's HostPlugStoreTopology object and fills it through five child
        /// exporters: adapters, devices, paths, plugins and targets. Each child checks its own
        /// array for null or empty, so a missing section adds nothing. A null plugStoreTopology
        /// writes nothing at all.
        /// </summary>
        private void ExportHostPlugStoreTopology(HostStorageDeviceInfo storageDeviceInfo, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            if (storageDeviceInfo.plugStoreTopology != null)
            {
                try
                {
                    HostPlugStoreTopology topology = storageDeviceInfo.plugStoreTopology;

                    // One topology key per host, generated from the host reference alone.
                    string topologyKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyKey(parentHost);

                    _context.mDSProxy.AddObject(topologyKey, VIObjectType.HostPlugStoreTopology, "HostPlugStoreTopology");

                    _context.mDSProxy.AddLinkProperty(parentKey, topologyKey, parentType, VIObjectType.HostPlugStoreTopology);

                    // The calls run in this fixed order inside one try. A fatal exception from an
                    // earlier call prevents the later ones. Non-fatal failures are caught inside
                    // each child exporter.
                    this.ExportHostPlugStoreTopologyAdapter(topology.adapter, keyPrefix, topologyKey, VIObjectType.HostPlugStoreTopology, parentHost);
                    this.ExportHostPlugStoreTopologyDevice(topology.device, keyPrefix, topologyKey, VIObjectType.HostPlugStoreTopology, parentHost);
                    this.ExportHostPlugStoreTopologyPath(topology.path, keyPrefix, topologyKey, VIObjectType.HostPlugStoreTopology, parentHost);
                    this.ExportHostPlugStoreTopologyPlugin(topology.plugin, keyPrefix, topologyKey, VIObjectType.HostPlugStoreTopology, parentHost);
                    this.ExportHostPlugStoreTopologyTarget(topology.target, keyPrefix, topologyKey, VIObjectType.HostPlugStoreTopology, parentHost);
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Exports each plug-store adapter as an object under the topology, with its adapter name
        /// when it is not empty, its key, and every non-null path string. Failures are caught per
        /// path, per adapter and for the whole call, so one bad entry is logged without losing the
        /// others.
        /// </summary>
        private void ExportHostPlugStoreTopologyAdapter(HostPlugStoreTopologyAdapter[] adapters, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            try
            {
                if (adapters != null && adapters.Length != 0)
                {
                    string adapterKey = string.Empty;

                    foreach (HostPlugStoreTopologyAdapter adapter in adapters)
                    {
                        try
                        {
                            if (adapter == null)
                            {
                                BaseLog.WriteWarn("ExportHostPlugStoreTopologyAdapter HostPlugStoreTopologyAdapter. HostPlugStoreTopologyAdapter is null");

                                continue;
                            }

                            // The adapter key comes from the adapter and the host reference, so
                            // the same adapter on another host gets its own object.
                            adapterKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyAdapterKey(adapter, parentHost);

                            _context.mDSProxy.AddObject(adapterKey, VIObjectType.HostPlugStoreTopologyAdapter, "HostPlugStoreTopologyAdapter");

                            _context.mDSProxy.AddLinkProperty(parentKey, adapterKey, VIObjectType.HostPlugStoreTopology, VIObjectType.HostPlugStoreTopologyAdapter);

                            if (!string.IsNullOrEmpty(adapter.adapter))
                            {
                                _context.mDSProxy.AddProperty(adapterKey, VIPropType.Adapter, adapter.adapter, false);
                            }

                            _context.mDSProxy.AddProperty(adapterKey, VIPropType.Key, adapter.key);

                            if (adapter.path != null && adapter.path.Length != 0)
                            {
                                foreach (string currentAdapter in adapter.path)
                                {
                                    try
                                    {
                                        if (currentAdapter == null)
                                        {
                                            BaseLog.WriteWarn("ExportHostPlugStoreTopologyAdapter currentAdapter. path is null");
                                            continue;
                                        }

                                        // AddPropertyEx gets the path string both as the sub-key
                                        // and as the value. Each path becomes its own entry under
                                        // the MultipathPath property.
                                        _context.mDSProxy.AddPropertyEx(adapterKey, currentAdapter, VIPropType.MultipathPath, currentAdapter, false);
                                    }
                                    catch (Exception ex)
                                    {
                                        BaseLog.WriteError(ex);

                                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                        {
                                            throw;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            BaseLog.WriteError(ex);

                            if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Exports each plug-store device under the topology, with its key, its LUN when it is not
        /// empty, and every non-null path string. Each device has its own try, so one failing
        /// device does not stop the rest.
        /// </summary>
        private void ExportHostPlugStoreTopologyDevice(HostPlugStoreTopologyDevice[] devices, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            if (devices != null && devices.Length != 0)
            {
                string deviceKey = string.Empty;

                foreach (HostPlugStoreTopologyDevice device in devices)
                {
                    try
                    {
                        // There is no null check on the device before key generation. A null entry
                        // fails inside the try, and the exception is logged.
                        deviceKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyDeviceKey(device, parentHost);

                        _context.mDSProxy.AddObject(deviceKey, VIObjectType.HostPlugStoreTopologyDevice, "HostPlugStoreTopologyDevice");

                        _context.mDSProxy.AddLinkProperty(parentKey, deviceKey, parentType, VIObjectType.HostPlugStoreTopologyDevice);

                        _context.mDSProxy.AddProperty(deviceKey, VIPropType.Key, device.key);

                        // An empty or missing LUN is left out, not stored as an empty value.
                        if (!string.IsNullOrEmpty(device.lun))
                        {
                            _context.mDSProxy.AddProperty(deviceKey, VIPropType.Lun, device.lun, false);
                        }

                        if (device.path != null && device.path.Length != 0)
                        {
                            foreach (string currentAdapter in device.path)
                            {
                                if (currentAdapter == null)
                                {
                                    BaseLog.WriteWarn("ExportHostPlugStoreTopologyAdapter currentAdapter. path is null");
                                    continue;
                                }

                                try
                                {
                                    _context.mDSProxy.AddPropertyEx(deviceKey, currentAdapter, VIPropType.MultipathPath, currentAdapter, false);
                                }
                                catch (Exception ex)
                                {
                                    BaseLog.WriteError(ex);

                                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                    {
                                        throw;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports each non-null plug-store path under the topology with its adapter, channel,
        /// device, key, LUN number, name, target and target number. The numeric fields are stored
        /// as their ToString() text.
        /// </summary>
        private void ExportHostPlugStoreTopologyPath(HostPlugStoreTopologyPath[] paths, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            if (paths != null && paths.Length != 0)
            {
                string pathKey = string.Empty;

                foreach (HostPlugStoreTopologyPath path in paths)
                {
                    if (path == null)
                    {
                        BaseLog.WriteWarn("HostPlugStoreTopologyPath currentPath. path is null");
                        continue;
                    }

                    try
                    {
                        pathKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyPathKey(path, parentHost);

                        _context.mDSProxy.AddObject(pathKey, VIObjectType.HostPlugStoreTopologyPath, "HostPlugStoreTopologyPath");

                        _context.mDSProxy.AddLinkProperty(parentKey, pathKey, parentType, VIObjectType.HostPlugStoreTopologyPath);

                        // These AddProperty calls use the three-argument overload, while most
                        // others in the file pass an explicit false as the fourth argument.
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.Adapter, path.adapter);
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.ChannelNumber, path.channelNumber.ToString());
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.Device, path.device);
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.Key, path.key);
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.LunNumber, path.lunNumber.ToString());
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.Name, path.name);
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.Target, path.target);
                        _context.mDSProxy.AddProperty(pathKey, VIPropType.TargetNumber, path.targetNumber.ToString());
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports each non-null plug-store plugin under the topology. Every claimed path and every
        /// device name is stored as its own sub-entry, followed by the plugin's key and name.
        /// </summary>
        private void ExportHostPlugStoreTopologyPlugin(HostPlugStoreTopologyPlugin[] plugins, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference parentHost)
        {
            if (plugins != null && plugins.Length != 0)
            {
                string pluginKey = string.Empty;

                foreach (HostPlugStoreTopologyPlugin currentPlugin in plugins)
                {
                    if (currentPlugin == null)
                    {
                        BaseLog.WriteWarn("HostPlugStoreTopologyPlugin currentPlugin. currentPlugin is null");
                        continue;
                    }

                    try
                    {
                        pluginKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyPluginKey(currentPlugin, parentHost);

                        _context.mDSProxy.AddObject(pluginKey, VIObjectType.HostPlugStoreTopologyPlugin, "HostPlugStoreTopologyPlugin");

                        _context.mDSProxy.AddLinkProperty(parentKey, pluginKey, parentType, VIObjectType.HostPlugStoreTopologyPlugin);

                        // As with adapter paths, each string is both the sub-key and the value, so
                        // a plugin claiming three paths gets three entries.
                        if (currentPlugin.claimedPath != null && currentPlugin.claimedPath.Length != 0)
                        {
                            foreach (string claimedPath in currentPlugin.claimedPath)
                            {
                                _context.mDSProxy.AddPropertyEx(pluginKey, claimedPath, VIPropType.HostPlugStoreTopologyPluginClaimedPath, claimedPath, false);
                            }
                        }

                        if (currentPlugin.device != null && currentPlugin.device.Length != 0)
                        {
                            foreach (string device in currentPlugin.device)
                            {
                                _context.mDSProxy.AddPropertyEx(pluginKey, device, VIPropType.Device, device, false);
                            }
                        }

                        _context.mDSProxy.AddProperty(pluginKey, VIPropType.Key, currentPlugin.key);
                        _context.mDSProxy.AddProperty(pluginKey, VIPropType.Name, currentPlugin.name);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports each non-null plug-store target under the topology with its key. When the
        /// target's transport is iSCSI, that transport is also exported, as a child of the target.
        /// </summary>
        private void ExportHostPlugStoreTopologyTarget(HostPlugStoreTopologyTarget[] targets, string keyPrefix, string parentKey, VIObjectType parentType, ManagedObjectReference hostMoRef)
        {
            if (targets != null && targets.Length != 0)
            {
                string targetKey = string.Empty;

                foreach (HostPlugStoreTopologyTarget currentTarget in targets)
                {
                    if (currentTarget == null)
                    {
                        BaseLog.WriteWarn("HostPlugStoreTopologyTarget currentTarget. currentTarget is null");
                        continue;
                    }

                    try
                    {
                        targetKey = _context.ObjectKeyGenerator.GenerateHostPlugStoreTopologyTargetKey(currentTarget, hostMoRef);

                        _context.mDSProxy.AddObject(targetKey, VIObjectType.HostPlugStoreTopologyTarget, "HostPlugStoreTopologyTarget");

                        _context.mDSProxy.AddLinkProperty(parentKey, targetKey, parentType, VIObjectType.HostPlugStoreTopologyTarget);

                        _context.mDSProxy.AddProperty(targetKey, VIPropType.Key, currentTarget.key);

                        // Non-iSCSI transports are skipped here by the `as` cast and the null
                        // check, so only iSCSI targets get a transport child.
                        HostInternetScsiTargetTransport transport = currentTarget.transport as HostInternetScsiTargetTransport;

                        if (transport != null)
                        {
                            this.ExportHostInternetScsiTargetTransport(transport, keyPrefix, targetKey, VIObjectType.HostPlugStoreTopologyTarget, hostMoRef);
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds FileSystemVolumeInfo under the host, with its volume type names. For each mount
        /// it builds a mount-info object holding the host mount path and access mode, plus a VMFS
        /// volume with its disk partitions or a NAS volume. Mounts of any other volume type add
        /// nothing.
        /// </summary>
        private void ExportFileSystemVolumeInfo(HostConfigManager hostConfigManager, ManagedObjectReference hostMoRef)
        {
            // Like the SCSI export, this dereferences hostConfigManager and fetches from the
            // server outside any try block. A failure here goes up to ExportHostMultipathInfo and
            // skips the multipath and topology exports.
            DynamicProperty[] propSet = _context.GetObjectProperties(hostConfigManager.storageSystem, ["fileSystemVolumeInfo"]);

            if (propSet == null || propSet.Length == 0)
            {
                return;
            }

            int volumeCounter = 0;
            int partitionCounter = 0;
            int volumeTypeListCounter = 0;

            // The result is cast without a null check. A missing value fails on the volumeTypeList
            // access below and goes up to the caller the same way.
            HostFileSystemVolumeInfo fileSystemVolumeInfo = (HostFileSystemVolumeInfo)propSet[0].val;

            string keyPrefix = _context.ObjectKeyGenerator.GenerateFileSystemVolumeInfoKey(hostMoRef);

            _context.mDSProxy.AddObject(keyPrefix, VIObjectType.FileSystemVolumeInfo, "FileSystemVolumeInfo");

            string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

            _context.mDSProxy.AddLinkProperty(parentKey, keyPrefix, VIObjectType.HostSystem, VIObjectType.FileSystemVolumeInfo);

            // Each non-null volume type name is stored as an ObjectType sub-entry with a running
            // index. Example: list {"VMFS","NFS"} gives index 0 for "VMFS" and 1 for "NFS". A
            // skipped null does not use up an index.
            if (fileSystemVolumeInfo.volumeTypeList != null)
            {
                foreach (string volType in fileSystemVolumeInfo.volumeTypeList)
                {
                    if (volType == null)
                    {
                        BaseLog.WriteWarn("volType is null");

                        continue;
                    }

                    _context.mDSProxy.AddPropertyEx(keyPrefix, volType, VIPropType.ObjectType, volumeTypeListCounter, volType, false);
                    volumeTypeListCounter++;
                }
            }

            // The type list is kept even when there are no mounts. The method simply stops after
            // writing it.
            if (fileSystemVolumeInfo.mountInfo == null)
            {
                return;
            }

            // Each mount has its own try, so one failing mount is logged without losing the
            // others.
            foreach (HostFileSystemMountInfo mountInfo in fileSystemVolumeInfo.mountInfo)
            {
                if (mountInfo == null)
                {
                    BaseLog.WriteWarn("HostFileSystemMountInfo mountInfo. mountInfo is null");

                    continue;
                }

                try
                {
                    // Volume types are told apart by casting. VMFS is tried first, then NAS. A
                    // mount whose volume is neither is skipped silently.
                    HostVmfsVolume vmfsVolume = mountInfo.volume as HostVmfsVolume;

                    if (vmfsVolume != null)
                    {
                        string fSMountInfoKey = _context.ObjectKeyGenerator.GenerateHostFileSystemMountInfoKey(mountInfo, hostMoRef);

                        _context.mDSProxy.AddObject(fSMountInfoKey, VIObjectType.HostFileSystemMountInfo, "HostFileSystemMountInfo");

                        _context.mDSProxy.AddLinkProperty(keyPrefix, fSMountInfoKey, VIObjectType.FileSystemVolumeInfo, VIObjectType.HostFileSystemMountInfo);

                        // The HostMountInfo child is created only when the mount carries its own
                        // mountInfo. The volume object below is still created without it.
                        if (mountInfo.mountInfo != null)
                        {
                            string hostMountInfoKey = _context.ObjectKeyGenerator.GenerateHostMountInfoKey(mountInfo, hostMoRef);

                            _context.mDSProxy.AddObject(hostMountInfoKey, VIObjectType.HostMountInfo, "HostMountInfo");

                            _context.mDSProxy.AddLinkProperty(fSMountInfoKey, hostMountInfoKey, VIObjectType.HostFileSystemMountInfo, VIObjectType.HostMountInfo);

                            _context.mDSProxy.AddProperty(hostMountInfoKey, VIPropType.Path, mountInfo.mountInfo.path, false);
                            _context.mDSProxy.AddProperty(hostMountInfoKey, VIPropType.AccessMode, mountInfo.mountInfo.accessMode, false);
                        }

                        string vmfsVolumeKey = _context.ObjectKeyGenerator.GenerateHostVmfsVolumeKey(vmfsVolume, hostMoRef);

                        _context.mDSProxy.AddObject(vmfsVolumeKey, VIObjectType.HostVmfsVolume, "HostVMFSVolume");

                        _context.mDSProxy.AddLinkProperty(fSMountInfoKey, vmfsVolumeKey, VIObjectType.HostFileSystemMountInfo, VIObjectType.HostVmfsVolume);

                        // Block size is stored both in bytes and in MB. Example: blockSizeMb 1
                        // gives "1048576" and "1". Capacity is stored under both Capacity and
                        // Size.
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Blocksize, (vmfsVolume.blockSizeMb * 1024 * 1024).ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.BlocksizeMB, vmfsVolume.blockSizeMb.ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Capacity, vmfsVolume.capacity.ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Size, vmfsVolume.capacity.ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.MajorVersion, vmfsVolume.majorVersion.ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.MaxBlocks, vmfsVolume.maxBlocks.ToString(), false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Name, vmfsVolume.name, false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.ObjectType, vmfsVolume.type, false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Uuid, vmfsVolume.uuid, false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.Version, vmfsVolume.version, false);
                        _context.mDSProxy.AddProperty(vmfsVolumeKey, VIPropType.VmfsUpgradable, vmfsVolume.vmfsUpgradable.ToString(), false);

                        // Every non-null extent becomes a HostScsiDiskPartition object holding its
                        // disk name and partition number, linked under the VMFS volume. Each
                        // extent has its own try, so one bad extent does not drop the others.
                        foreach (HostScsiDiskPartition scsiPartition in vmfsVolume.extent)
                        {
                            if (scsiPartition == null)
                            {
                                BaseLog.WriteWarn("HostScsiDiskPartition scsiPartition. scsiPartition is null");

                                continue;
                            }

                            try
                            {
                                string scsiDiskPartitionKey = _context.ObjectKeyGenerator.GenerateHostScsiDiskPartitionKey(scsiPartition, hostMoRef);

                                _context.mDSProxy.AddObject(scsiDiskPartitionKey, VIObjectType.HostScsiDiskPartition, "HostSCSIPartition");

                                _context.mDSProxy.AddLinkProperty(vmfsVolumeKey, scsiDiskPartitionKey, VIObjectType.HostVmfsVolume, VIObjectType.HostScsiDiskPartition);

                                _context.mDSProxy.AddProperty(scsiDiskPartitionKey, VIPropType.DiskName, scsiPartition.diskName, false);
                                _context.mDSProxy.AddProperty(scsiDiskPartitionKey, VIPropType.Partition, scsiPartition.partition.ToString(), false);

                                partitionCounter++;
                            }
                            catch (Exception ex)
                            {
                                BaseLog.WriteError(ex);

                                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                                {
                                    throw;
                                }
                            }
                        }

                        partitionCounter = 0;
                    }

                    else
                    {
                        // NAS volumes get the same mount-info object and HostMountInfo child as
                        // VMFS volumes. The NAS volume itself holds capacity, name, remote host,
                        // remote path and type.
                        HostNasVolume nasVolume = mountInfo.volume as HostNasVolume;

                        if (nasVolume != null)
                        {
                            string fSMountInfoKey = _context.ObjectKeyGenerator.GenerateHostFileSystemMountInfoKey(mountInfo, hostMoRef);
                            _context.mDSProxy.AddObject(fSMountInfoKey, VIObjectType.HostFileSystemMountInfo, "HostFileSystemMountInfo");

                            _context.mDSProxy.AddLinkProperty(keyPrefix, fSMountInfoKey, VIObjectType.FileSystemVolumeInfo, VIObjectType.HostFileSystemMountInfo);
                            if (mountInfo.mountInfo != null)
                            {
                                string hostMountInfoKey = _context.ObjectKeyGenerator.GenerateHostMountInfoKey(mountInfo, hostMoRef);

                                _context.mDSProxy.AddObject(hostMountInfoKey, VIObjectType.HostMountInfo, "HostMountInfo");

                                _context.mDSProxy.AddLinkProperty(fSMountInfoKey, hostMountInfoKey, VIObjectType.HostFileSystemMountInfo, VIObjectType.HostMountInfo);

                                _context.mDSProxy.AddProperty(hostMountInfoKey, VIPropType.Path, mountInfo.mountInfo.path, false);
                                _context.mDSProxy.AddProperty(hostMountInfoKey, VIPropType.AccessMode, mountInfo.mountInfo.accessMode, false);
                                _context.mDSProxy.AddProperty(hostMountInfoKey, VIPropType.AccessMode, mountInfo.mountInfo.accessMode, false);
                            }

                            string nasVolumeKey = _context.ObjectKeyGenerator.GenerateHostNasVolumeKey(nasVolume, hostMoRef);

                            _context.mDSProxy.AddObject(nasVolumeKey, VIObjectType.HostNasVolume, "HostNASVolume");

                            _context.mDSProxy.AddLinkProperty(fSMountInfoKey, nasVolumeKey, VIObjectType.HostFileSystemMountInfo, VIObjectType.HostNasVolume);

                            _context.mDSProxy.AddProperty(nasVolumeKey, VIPropType.Capacity, nasVolume.capacity.ToString(), false);
                            _context.mDSProxy.AddProperty(nasVolumeKey, VIPropType.Name, nasVolume.name, false);
                            _context.mDSProxy.AddProperty(nasVolumeKey, VIPropType.RemoteHost, nasVolume.remoteHost, false);
                            _context.mDSProxy.AddProperty(nasVolumeKey, VIPropType.RemotePath, nasVolume.remotePath, false);
                            _context.mDSProxy.AddProperty(nasVolumeKey, VIPropType.ObjectType, nasVolume.type, false);
                        }
                    }

                    volumeCounter++;
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Adds five child objects under an iSCSI host bus adapter: authentication capabilities,
        /// authentication properties, discovery capabilities, discovery properties and IP
        /// capabilities. It also adds an IP properties object, so six children in all. They are
        /// created in this order inside one try, so a missing section throws and stops every
        /// section after it.
        /// </summary>
        private void ExportHostInternetScsiHbaEx(string parentKey, HostInternetScsiHba internetScsi)
        {
            try
            {
                // The child keys are generated from the HBA object alone. No host reference is
                // passed.
                string authCapabilitiesObjKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaAuthenticationCapabilitiesKey(internetScsi);

                _context.mDSProxy.AddObject(authCapabilitiesObjKey, VIObjectType.HostInternetScsiHbaAuthenticationCapabilities, "HostInternetScsiHbaAuthenticationCapabilities");

                _context.mDSProxy.AddLinkProperty(parentKey, authCapabilitiesObjKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaAuthenticationCapabilities);

                _context.mDSProxy.AddProperty(authCapabilitiesObjKey, VIPropType.ChapAuthSettable, internetScsi.authenticationCapabilities.chapAuthSettable.ToString(), false);
                _context.mDSProxy.AddProperty(authCapabilitiesObjKey, VIPropType.Krb5AuthSettable, internetScsi.authenticationCapabilities.krb5AuthSettable.ToString(), false);
                _context.mDSProxy.AddProperty(authCapabilitiesObjKey, VIPropType.SpkmAuthSettable, internetScsi.authenticationCapabilities.spkmAuthSettable.ToString(), false);
                _context.mDSProxy.AddProperty(authCapabilitiesObjKey, VIPropType.SrpAuthSettable, internetScsi.authenticationCapabilities.srpAuthSettable.ToString(), false);

                // The authentication properties object holds the CHAP enabled flag and the CHAP
                // name, along with the other CHAP field read from the adapter.
                string authPropertiesObjKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaAuthenticationPropertiesKey(internetScsi);

                _context.mDSProxy.AddObject(authPropertiesObjKey, VIObjectType.HostInternetScsiHbaAuthenticationProperties, "HostInternetScsiHbaAuthenticationProperties");

                _context.mDSProxy.AddLinkProperty(parentKey, authPropertiesObjKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaAuthenticationProperties);

                _context.mDSProxy.AddProperty(authPropertiesObjKey, VIPropType.ChapEnabled, internetScsi.authenticationProperties.chapAuthEnabled.ToString(), false);
                _context.mDSProxy.AddProperty(authPropertiesObjKey, VIPropType.ChapName, internetScsi.authenticationProperties.chapName, false);
                _context.mDSProxy.AddProperty(authPropertiesObjKey, VIPropType.ChapSecret, internetScsi.authenticationProperties.chapSecret, false);

                string discCapObjKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaDiscoveryCapabilitiesKey(internetScsi);

                _context.mDSProxy.AddObject(discCapObjKey, VIObjectType.HostInternetScsiHbaDiscoveryCapabilities, "HostInternetScsiHbaDiscoveryCapabilities");

                _context.mDSProxy.AddLinkProperty(parentKey, discCapObjKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaDiscoveryCapabilities);

                _context.mDSProxy.AddProperty(discCapObjKey, VIPropType.ISnsDiscoverySettable, internetScsi.discoveryCapabilities.iSnsDiscoverySettable.ToString(), false);
                _context.mDSProxy.AddProperty(discCapObjKey, VIPropType.SendTargetsDiscoverySettable, internetScsi.discoveryCapabilities.sendTargetsDiscoverySettable.ToString(), false);
                _context.mDSProxy.AddProperty(discCapObjKey, VIPropType.SlpDiscoverySettable, internetScsi.discoveryCapabilities.slpDiscoverySettable.ToString(), false);
                _context.mDSProxy.AddProperty(discCapObjKey, VIPropType.StaticTargetDiscoverySettable, internetScsi.discoveryCapabilities.staticTargetDiscoverySettable.ToString(), false);

                string discPropKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaDiscoveryPropertiesKey(internetScsi);

                _context.mDSProxy.AddObject(discPropKey, VIObjectType.HostInternetScsiHbaDiscoveryProperties, "HostInternetScsiHbaDiscoveryProperties");

                _context.mDSProxy.AddLinkProperty(parentKey, discPropKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaDiscoveryProperties);

                _context.mDSProxy.AddProperty(discPropKey, VIPropType.ISnsDiscoveryEnabled, internetScsi.discoveryProperties.iSnsDiscoveryEnabled.ToString(), false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.ISnsDiscoveryMethod, internetScsi.discoveryProperties.iSnsDiscoveryMethod, false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.ISnsHost, internetScsi.discoveryProperties.iSnsHost, false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.SendTargetsDiscoveryEnabled, internetScsi.discoveryProperties.sendTargetsDiscoveryEnabled.ToString(), false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.SlpDiscoveryEnabled, internetScsi.discoveryProperties.slpDiscoveryEnabled.ToString(), false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.SlpDiscoveryMethod, internetScsi.discoveryProperties.slpDiscoveryMethod, false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.SlpHost, internetScsi.discoveryProperties.slpHost, false);
                _context.mDSProxy.AddProperty(discPropKey, VIPropType.StaticTargetDiscoveryEnabled, internetScsi.discoveryProperties.staticTargetDiscoveryEnabled.ToString(), false);

                string ipCapObjKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaIPCapabilitiesKey(internetScsi);

                _context.mDSProxy.AddObject(ipCapObjKey, VIObjectType.HostInternetScsiHbaIPCapabilities, "HostInternetScsiHbaIPCapabilities");

                _context.mDSProxy.AddLinkProperty(parentKey, ipCapObjKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaIPCapabilities);

                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.AddressSettable, internetScsi.ipCapabilities.addressSettable.ToString(), false);
                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.AlternateDnsServerAddressSettable, internetScsi.ipCapabilities.alternateDnsServerAddressSettable.ToString(), false);
                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.DefaultGatewaySettable, internetScsi.ipCapabilities.defaultGatewaySettable.ToString(), false);
                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.IpConfigurationMethodSettable, internetScsi.ipCapabilities.ipConfigurationMethodSettable.ToString(), false);
                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.PrimaryDnsServerAddressSettable, internetScsi.ipCapabilities.primaryDnsServerAddressSettable.ToString(), false);
                _context.mDSProxy.AddProperty(ipCapObjKey, VIPropType.SubnetMaskSettable, internetScsi.ipCapabilities.subnetMaskSettable.ToString(), false);

                string ipPropKey = _context.ObjectKeyGenerator.GenerateHostInternetScsiHbaIPPropertiesKey(internetScsi);

                _context.mDSProxy.AddObject(ipPropKey, VIObjectType.HostInternetScsiHbaIPProperties, "HostInternetScsiHbaIPProperties");

                _context.mDSProxy.AddLinkProperty(parentKey, ipPropKey, VIObjectType.HostInternetScsiHba, VIObjectType.HostInternetScsiHbaIPProperties);

                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.HintAddress, internetScsi.ipProperties.address, false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.AlternateDnsServerAddress, internetScsi.ipProperties.alternateDnsServerAddress, false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.DefaultGateway, internetScsi.ipProperties.defaultGateway, false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.DhcpConfigurationEnabled, internetScsi.ipProperties.dhcpConfigurationEnabled.ToString(), false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.MacAddress, internetScsi.ipProperties.mac, false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.PrimaryDnsServerAddress, internetScsi.ipProperties.primaryDnsServerAddress, false);
                _context.mDSProxy.AddProperty(ipPropKey, VIPropType.SubnetMask, internetScsi.ipProperties.subnetMask, false);
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Exports the host's LUNs and host bus adapters, and links them to each other and to the
        /// host. It returns false only when the storage device info fetch is empty or either list
        /// is missing, and true otherwise, even after caught failures. It has three phases:
        /// HBA-to-LUN links, then LUN objects, then HBA objects. The links can therefore be added
        /// before the objects they point to.
        /// </summary>
        private bool ExportStorageDeviceInfo(HostConfigManager hostConfigManager, ManagedObjectReference hostMoRef)
        {
            try
            {
                DynamicProperty[] propSet = _context.GetObjectProperties(hostConfigManager.storageSystem, ["storageDeviceInfo"]);

                if (propSet == null || propSet.Length == 0)
                {
                    return false;
                }

                // The cast has no null check. A missing value throws inside the outer try, is
                // logged, and the method still returns true.
                HostStorageDeviceInfo storageDeviceInfo = (HostStorageDeviceInfo)propSet[0].val;

                long blockSizeBytes = 0;

                bool isFind = true;

                string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                if (storageDeviceInfo.hostBusAdapter == null || storageDeviceInfo.scsiLun == null)
                {
                    return false;
                }

                // Compares every HBA with every LUN, so the work grows with HBA count times LUN
                // count. A LUN is paired with an HBA when the LUN's key contains the HBA's device
                // name as a substring.
                for (int i = 0; i < storageDeviceInfo.hostBusAdapter.Length; i++)
                {
                    if (storageDeviceInfo.hostBusAdapter[i] != null)
                    {
                        for (int j = 0; j < storageDeviceInfo.scsiLun.Length; j++)
                        {
                            if (storageDeviceInfo.scsiLun[j] != null && storageDeviceInfo.scsiLun[j].key.Contains(storageDeviceInfo.hostBusAdapter[i].device))
                            {
                                // The full link table is fetched again for each matching pair. It
                                // maps a source key to its link rows and is read to check whether
                                // this LUN already has a link to this HBA.
                                IDictionary<string, List<ObjectPropertyRow>> linksDic = _context.mDSProxy.GetAllLinks();

                                List<ObjectPropertyRow> psDIC = null;

                                if (linksDic.TryGetValue(_info.UID(hostMoRef.Value, storageDeviceInfo.scsiLun[j].key), out psDIC))
                                {
                                    // isFind is true unless the LUN already has outgoing links and
                                    // none of them points to this HBA's UID. In other words, links
                                    // are added when the LUN has no links yet, or when one already
                                    // points to this HBA.
                                    isFind = psDIC.Exists(link => link.Value == _info.UID(hostMoRef.Value,

                                    storageDeviceInfo.hostBusAdapter[i].key));
                                }

                                if (isFind)
                                {
                                    // The HBA's runtime type name, with the library namespace
                                    // stripped, decides the link's source object type. Example: a
                                    // fibre channel adapter gives "HostFibreChannelHba".
                                    string type = storageDeviceInfo.hostBusAdapter[i].GetType().ToString().Replace("Evteto.Calderex.Vim.", "");

                                    _context.mDSProxy.AddLinkProperty(_info.UID(hostMoRef.Value, storageDeviceInfo.hostBusAdapter[i].key), _info.UID(hostMoRef.Value, storageDeviceInfo.scsiLun[j].key), _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(type), VIObjectType.LunVolume);
                                    // The LUN is linked in both directions: host to LUN and LUN to
                                    // host.
                                    _context.mDSProxy.AddLinkProperty(parentKey, _info.UID(hostMoRef.Value, storageDeviceInfo.scsiLun[j].key), VIObjectType.HostSystem, VIObjectType.LunVolume);
                                    _context.mDSProxy.AddLinkProperty(_info.UID(hostMoRef.Value, storageDeviceInfo.scsiLun[j].key), parentKey, VIObjectType.LunVolume, VIObjectType.HostSystem);
                                }
                                // Reset after each pair, so the next LUN–HBA comparison starts
                                // from the default true.
                                isFind = true;
                            }
                        }
                    }
                }

                // Each LUN object is created only if its key is not in the dataset yet, so a LUN
                // already added earlier with the same key is not written twice.
                foreach (ScsiLun scsiLun in storageDeviceInfo.scsiLun)
                {
                    try
                    {
                        string scsiLunKey = _context.ObjectKeyGenerator.GenerateHostScsiDiskKey(scsiLun, hostMoRef);

                        if (_context.mDSProxy.GetObjectByKey(scsiLunKey) == null)
                        {
                            _context.mDSProxy.AddObject(scsiLunKey, VIObjectType.LunVolume, scsiLun.canonicalName);

                            // mLuns maps a canonical name to every LUN key created under it,
                            // across all exported hosts. Example: two hosts seeing the same device
                            // name give one list with two keys, assuming the key generator gives
                            // them distinct keys.
                            if (!_context.mLuns.ContainsKey(scsiLun.canonicalName))
                            {
                                _context.mLuns.Add(scsiLun.canonicalName, new List<string>());
                            }

                            _context.mLuns[scsiLun.canonicalName].Add(scsiLunKey);

                            _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef), scsiLunKey, VIObjectType.HostSystem, VIObjectType.LunVolume);

                            scsiLun.ToString();
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Name, scsiLun.canonicalName, false);

                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.ObjectType, _context.GetObjectType(scsiLun), false);

                            // Capacity is written only when the runtime type is exactly
                            // HostScsiDisk, checked by full type name. It is blocks times block
                            // size. Example: 2,097,152 blocks of 512 bytes give 1,073,741,824
                            // bytes.
                            if (scsiLun.GetType().ToString() == "Evteto.Calderex.Vim.HostScsiDisk")
                            {
                                blockSizeBytes = ((HostScsiDisk)scsiLun).capacity.block * ((HostScsiDisk)scsiLun).capacity.blockSize;
                                _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Capacity, blockSizeBytes.ToString(), false); //Bytes

                                _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.BlockSize, ((HostScsiDisk)scsiLun).capacity.blockSize.ToString(), false); //Bytes

                                _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Block, ((HostScsiDisk)scsiLun).capacity.block.ToString(), false);
                            }

                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.DeviceName, scsiLun.deviceName, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.DeviceType, scsiLun.deviceType, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Model, scsiLun.model, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Revision, scsiLun.revision, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.ScsiLevel, scsiLun.scsiLevel.ToString(), false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.ScsiLevelSpecified, scsiLun.scsiLevelSpecified.ToString(), false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.SerialNumber, scsiLun.serialNumber, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Vendor, scsiLun.vendor, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Uuid, scsiLun.uuid, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.LunType, scsiLun.lunType, false);
                            _context.mDSProxy.AddProperty(scsiLunKey, VIPropType.Key, scsiLun.key, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }

                // Each HBA is added once per key. A later call that produces an existing key
                // writes nothing for it. Each HBA has its own try, so an unrecognized type only
                // skips that adapter.
                foreach (HostHostBusAdapter hba in storageDeviceInfo.hostBusAdapter)
                {
                    try
                    {
                        string hbaKey = _context.ObjectKeyGenerator.GenerateHbaKey(hba, hostMoRef);

                        if (_context.mDSProxy.GetObjectByKey(hbaKey) == null)
                        {
                            VIObjectType type;

                            // The `as` checks run in this order before the key-text checks, so an
                            // adapter of a known subtype never reaches the substring tests.
                            if ((hba as HostBlockHba) != null)
                            {
                                type = VIObjectType.HostBlockHba;
                            }
                            else if ((hba as HostInternetScsiHba) != null)
                            {
                                type = VIObjectType.HostInternetScsiHba;
                            }
                            else if ((hba as HostParallelScsiHba) != null)
                            {
                                type = VIObjectType.HostParallelScsiHba;
                            }
                            else if ((hba as HostFibreChannelHba) != null)
                            {
                                type = VIObjectType.HostFibreChannelHba;
                            }
                            else if (hba.key != null && hba.key.IndexOf("SerialAttachedHba", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                type = VIObjectType.HostSerialAttachedHba;
                            }
                            else if (hba.key != null && hba.key.IndexOf("PcieHba", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                type = VIObjectType.HostSerialAttachedHba;
                            }
                            else
                            {
                                // Adapters matching none of the checks are rejected here. The
                                // per-HBA catch logs the exception and moves on to the next
                                // adapter, so no object is created for it.
                                throw new Exception("Undefined host bus adapter type has been detected");
                            }

                            // The HBA's device name becomes the display name. It is also written
                            // as the Name property below.
                            _context.mDSProxy.AddObject(hbaKey, type, hba.device);

                            switch (type)
                            {
                                case VIObjectType.HostInternetScsiHba:
                                    HostInternetScsiHba iscsi = (HostInternetScsiHba)hba;

                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.CurrentSpeedMb, iscsi.currentSpeedMb.ToString(), false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.MaxSpeedMb, iscsi.maxSpeedMb.ToString(), false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.IScsiAlias, iscsi.iScsiAlias, false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.IScsiName, iscsi.iScsiName, false);

                                    if (iscsi.configuredSendTarget != null)
                                    {
                                        for (int configuredCounter = 0; configuredCounter < iscsi.configuredSendTarget.Length; configuredCounter++)
                                        {
                                            string address = iscsi.configuredSendTarget[configuredCounter].address;
                                            string port = iscsi.configuredSendTarget[configuredCounter].port.ToString();
                                            // Each configured send target is stored as "address :
                                            // port" under its array index. Example: address "tgt"
                                            // and port 3260 give "tgt : 3260".
                                            string addressAndPort = address + " : " + port;

                                            _context.mDSProxy.AddPropertyEx(hbaKey, addressAndPort, VIPropType.Address, configuredCounter, addressAndPort, false);
                                        }
                                    }

                                    // Adds the iSCSI HBA's six detail child objects after its own
                                    // properties.
                                    this.ExportHostInternetScsiHbaEx(hbaKey, iscsi);
                                    break;

                                case VIObjectType.HostFibreChannelHba:
                                    // The world-wide names are stored as their numeric ToString()
                                    // text, and the port type is stored as its enum name under
                                    // ObjectType. The generic ObjectType written further down
                                    // overwrites or adds to it, depending on how the proxy handles
                                    // repeated properties.
                                    HostFibreChannelHba scsiAdapter = (HostFibreChannelHba)hba;

                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.NodeWorldWideName, scsiAdapter.nodeWorldWideName.ToString(), false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.PortWorldWideName, scsiAdapter.portWorldWideName.ToString(), false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.LinkSpeedMb, scsiAdapter.speed.ToString(), false);
                                    _context.mDSProxy.AddProperty(hbaKey, VIPropType.ObjectType, System.Enum.GetName(typeof(Evteto.Calderex.Vim.FibreChannelPortType), scsiAdapter.portType), false);
                                    break;
                            }

                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Name, hba.device, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Driver, hba.driver, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Model, hba.model, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Pci, hba.pci, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Status, hba.status, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Key, hba.key, false);
                            _context.mDSProxy.AddProperty(hbaKey, VIPropType.Bus, hba.bus.ToString(), false);

                            // Both key-text matches are labelled with the literal
                            // "HostSerialAttachedHba". For other adapters the type string comes
                            // from the context.
                            if (type == VIObjectType.HostSerialAttachedHba)
                            {
                                _context.mDSProxy.AddProperty(hbaKey, VIPropType.ObjectType, "HostSerialAttachedHba", false);
                            }
                            else
                            {
                                _context.mDSProxy.AddProperty(hbaKey, VIPropType.ObjectType, _context.GetObjectType(hba), false);
                            }

                            // The link from the host is added last, after all properties, with the
                            // adapter's resolved object type.
                            _context.mDSProxy.AddLinkProperty(parentKey, hbaKey, VIObjectType.HostSystem, type);
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteLog(ex);

                        if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// The first value registered for a key wins. Later calls with the same "hostMoref.name"
        /// key are ignored, so duplicate port group names on one host keep the first network key.
        /// </summary>
        private void AddPortGroupConnector(string key, string value)
        {
            if (!_context.mSwitchConnectors.ContainsKey(key))
            {
                _context.mSwitchConnectors.Add(key, value);
            }
        }

        /// <summary>
        /// Writes the security, traffic shaping and NIC teaming settings of a switch or port group
        /// policy onto objKey. Any null argument returns false with nothing written. Each optional
        /// field is written only when its Specified flag is set, so unset values are absent instead
        /// of stored as defaults.
        /// </summary>
        private bool ExportHostNetworkPolicy(string objKey, HostNetworkPolicy policy, HostVirtualSwitch vSwitch, HostNetworkInfo networkInfo)
        {
            if (policy == null)
            {
                return false;
            }

            if (vSwitch == null)
            {
                return false;
            }

            if (networkInfo == null)
            {
                return false;
            }

            try
            {
                // A null security or shaping section is skipped without affecting the sections
                // that follow.
                if (policy.security != null)
                {
                    if (policy.security.allowPromiscuousSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.AllowPromiscuous, policy.security.allowPromiscuous.ToString(), false);
                    }

                    if (policy.security.macChangesSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.MACChanges, policy.security.macChanges.ToString(), false);
                    }

                    if (policy.security.forgedTransmitsSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.ForgedTransmits, policy.security.forgedTransmits.ToString(), false);
                    }
                }

                if (policy.shapingPolicy != null)
                {
                    if (policy.shapingPolicy.averageBandwidthSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.AverageBandwidth, policy.shapingPolicy.averageBandwidth.ToString(), false);
                    }

                    if (policy.shapingPolicy.peakBandwidthSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.PeakBandwidth, policy.shapingPolicy.peakBandwidth.ToString(), false);
                    }

                    if (policy.shapingPolicy.burstSizeSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.BurstSize, policy.shapingPolicy.burstSize.ToString(), false);
                    }
                }

                if (policy.nicTeaming != null)
                {
                    // Known teaming policy strings are translated to readable labels. Any other
                    // value writes no LoadBalancingPolicy property.
                    switch (policy.nicTeaming.policy)
                    {
                        case "loadbalance_ip":
                            _context.mDSProxy.AddProperty(objKey, VIPropType.LoadBalancingPolicy, "Route based on ip hash", false);
                            break;

                        case "loadbalance_srcmac":
                            _context.mDSProxy.AddProperty(objKey, VIPropType.LoadBalancingPolicy, "Route based on source MAC hash", false);
                            break;

                        case "loadbalance_srcid":
                            _context.mDSProxy.AddProperty(objKey, VIPropType.LoadBalancingPolicy, "Route based on the source of the port ID", false);
                            break;

                        case "failover_explicit":
                            _context.mDSProxy.AddProperty(objKey, VIPropType.LoadBalancingPolicy, "Use explicity failover order", false);
                            break;
                    }

                    // The beacon check is written only when the failure criteria exist and
                    // checkBeacon is flagged as specified.
                    if (policy.nicTeaming.failureCriteria != null && policy.nicTeaming.failureCriteria.checkBeaconSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.LinkStateMonitoring, policy.nicTeaming.failureCriteria.checkBeacon.ToString(), false);
                    }

                    if (policy.nicTeaming.notifySwitchesSpecified)
                    {
                        _context.mDSProxy.AddProperty(objKey, VIPropType.NotifySwitches, policy.nicTeaming.notifySwitches.ToString(), false);
                    }

                    // The active, standby and unused NIC orders are computed only when the policy
                    // has a NIC order, the host reports physical NICs, and the switch lists its
                    // physical NICs.
                    if (policy.nicTeaming.nicOrder != null && networkInfo.pnic != null && vSwitch.pnic != null)
                    {
                        // The switch's pnic list holds physical NIC keys, while the NIC order
                        // holds device names. pnics maps names back to keys, and unusedPnics
                        // starts as every key on the switch, so the removals below can work.
                        List<PhysicalNic> pnics = new List<PhysicalNic>(networkInfo.pnic);
                        List<string> unusedPnics = new List<string>(vSwitch.pnic);

                        string val = "";

                        if (policy.nicTeaming.nicOrder.activeNic != null)
                        {
                            for (int counter = 0; counter < policy.nicTeaming.nicOrder.activeNic.Length; counter++)
                            {
                                if (policy.nicTeaming.nicOrder.activeNic[counter] != null)
                                {
                                    // The active device names are joined with ", ". Example:
                                    // {"vmnic0","vmnic1"} gives "vmnic0, vmnic1". An empty result
                                    // writes no property.
                                    val += counter == 0 ? policy.nicTeaming.nicOrder.activeNic[counter] : ", " + policy.nicTeaming.nicOrder.activeNic[counter];
                                }
                            }

                            if (!string.IsNullOrEmpty(val))
                            {
                                _context.mDSProxy.AddProperty(objKey, VIPropType.ActivePnicOrder, val, false);
                            }

                            // Every active NIC found by device name has its key removed from the
                            // unused list. Names with no matching physical NIC leave the list
                            // unchanged.
                            foreach (var nic in policy.nicTeaming.nicOrder.activeNic)
                            {
                                if (nic != null)
                                {
                                    PhysicalNic p = pnics.Find(pnic => pnic.device == nic);

                                    if (p != null)
                                    {
                                        unusedPnics.Remove(p.key);
                                    }
                                }
                            }
                        }

                        // Standby NICs go through the same steps as active ones: a joined order
                        // string, then removal of their keys from the unused list.
                        string standbyPnicOrder = "";
                        if (policy.nicTeaming.nicOrder.standbyNic != null)
                        {
                            for (int counter = 0; counter < policy.nicTeaming.nicOrder.standbyNic.Length; counter++)
                            {
                                if (policy.nicTeaming.nicOrder.standbyNic[counter] != null)
                                {
                                    standbyPnicOrder += counter == 0 ? policy.nicTeaming.nicOrder.standbyNic[counter] : ", " + policy.nicTeaming.nicOrder.standbyNic[counter];
                                }
                            }

                            if (!string.IsNullOrEmpty(standbyPnicOrder))
                            {
                                _context.mDSProxy.AddProperty(objKey, VIPropType.StandbyPnicOrder, standbyPnicOrder, false);
                            }

                            foreach (var nic in policy.nicTeaming.nicOrder.standbyNic)
                            {
                                if (nic != null)
                                {
                                    PhysicalNic p = pnics.Find(pnic => pnic.device == nic);
                                    if (p != null)
                                    {
                                        unusedPnics.Remove(p.key);
                                    }
                                }
                            }
                        }

                        // Whatever stays on the switch is reported as unused, as keys, not device
                        // names. Example: switch keys k0, k1, k2, with k0 active and k1 standby,
                        // gives "k2".
                        string unusedPnicOrder = "";
                        for (int counter = 0; counter < unusedPnics.Count; counter++)
                        {
                            unusedPnicOrder += counter == 0 ? unusedPnics[counter] : ", " + unusedPnics[counter];
                        }

                        if (!string.IsNullOrEmpty(unusedPnicOrder))
                        {
                            _context.mDSProxy.AddProperty(objKey, VIPropType.UnusedPnicOrder, unusedPnicOrder, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// Creates a Network object for an opaque network on the host. It links the object to the
        /// host and registers it in the networks cache and the switch-connector map under
        /// "hostMoref.name".
        /// </summary>
        private void ExportOpaqueNetworkToDataTable(HostOpaqueNetworkInfo opaqueNetworkInfo, ManagedObjectReference hostMoRef)
        {
            // These checks throw before the try block. A null entry in the host's opaque network
            // list leaves this method and ExportVSwitchToDataTable as an ArgumentNullException.
            if (opaqueNetworkInfo == null)
                throw new ArgumentNullException("opaqueNetworkInfo");

            if (hostMoRef == null)
                throw new ArgumentNullException("hostMoRef");

            try
            {
                string netKey = _context.ObjectKeyGenerator.GenerateOpaqueNetworkKey(opaqueNetworkInfo, hostMoRef);

                _context.mDSProxy.AddObject(netKey, VIObjectType.Network, opaqueNetworkInfo.opaqueNetworkName);

                // The network moref is found by the opaque network's ID. If it is not found, only
                // a warning is logged, and the Network object exists without Moref and is not
                // cached.
                string networkMoRef = _context.GetOpaqueNetworkMorefByID(hostMoRef, opaqueNetworkInfo.opaqueNetworkId);

                if (!string.IsNullOrEmpty(networkMoRef))
                {
                    _context.mDSProxy.AddProperty(netKey, VIPropType.Moref, networkMoRef, false);

                    _info.NetworksCache.AddNetwork(networkMoRef, netKey);
                }
                else
                {
                    BaseLog.WriteWarn("networkMoRef is null or empty for: " + netKey);
                }

                _context.mDSProxy.AddProperty(netKey, VIPropType.Name, opaqueNetworkInfo.opaqueNetworkName, false);
                _context.mDSProxy.AddProperty(netKey, VIPropType.ObjectType, opaqueNetworkInfo.opaqueNetworkType, false);

                string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                _context.mDSProxy.AddLinkProperty(parentKey, netKey, VIObjectType.HostSystem, VIObjectType.Network);

                // The connector key joins the host moref value and the network name with a dot.
                // Example: host "host-12" and network "net-a" give "host-12.net-a".
                AddPortGroupConnector(hostMoRef.Value + "." + opaqueNetworkInfo.opaqueNetworkName, netKey);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a Network object for a standard port group. It stores the moref, name, type and
        /// VLAN, links it to the host, applies the port group's policy, and registers the network
        /// under "hostMoref.portgroupName". Null port group, switch or host returns false. vs_key
        /// is not read.
        /// </summary>
        private bool ExportPortgroupToDataTable(HostPortGroup pg, string vs_key, HostVirtualSwitch virtualSwitch, HostNetworkInfo networkInfo, ManagedObjectReference hostMoRef)
        {
            if (pg == null)
            {
                return false;
            }

            if (virtualSwitch == null)
            {
                return false;
            }

            if (hostMoRef == null)
            {
                return false;
            }

            try
            {
                string netKey = _context.ObjectKeyGenerator.GenerateNetworkKey(pg, hostMoRef);

                // pg.spec is dereferenced without a check. A port group without a spec throws, and
                // the catch below logs it and the method still returns true.
                _context.mDSProxy.AddObject(netKey, VIObjectType.Network, pg.spec.name);

                // The network moref is looked up by port group name on this host. Only a found
                // moref is written and added to the networks cache.
                string networkMoRef = _context.GetNetworkMoRefByName(hostMoRef, pg.spec.name);

                if (!string.IsNullOrEmpty(networkMoRef))
                {
                    _context.mDSProxy.AddProperty(netKey, VIPropType.Moref, networkMoRef, false);

                    _info.NetworksCache.AddNetwork(networkMoRef, netKey);
                }
                else
                {
                    BaseLog.WriteWarn("networkMoRef is null or empty for: " + netKey);
                }

                _context.mDSProxy.AddProperty(netKey, VIPropType.Name, pg.spec.name, false);
                _context.mDSProxy.AddProperty(netKey, VIPropType.ObjectType, _context.GetObjectType(pg), false);

                _context.mDSProxy.AddProperty(netKey, VIPropType.Vlan, pg.spec.vlanId.ToString(), false);

                string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                _context.mDSProxy.AddLinkProperty(parentKey, netKey, VIObjectType.HostSystem, VIObjectType.Network);

                // The policy is written on the network key, so port group settings stay apart from
                // the settings ExportVSwitchToDataTable writes on the switch key.
                ExportHostNetworkPolicy(netKey, pg.spec.policy, virtualSwitch, networkInfo);

                AddPortGroupConnector(hostMoRef.Value + "." + pg.spec.name, netKey);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// Exports every physical NIC in the property value as an object keyed per host. It records
        /// driver, link speed, duplex, connection state, IP settings and any discovery hints
        /// collected earlier, then links it to the host. A null property returns false. Each NIC
        /// has its own try.
        /// </summary>
        private bool ExportPNicToDataTable(DynamicProperty p, ManagedObjectReference hostMoRef)
        {
            if (p == null)
            {
                return false;
            }

            // The value is cast without a null check. A null array throws out of this method into
            // Export's outer catch.
            PhysicalNic[] propPhysicalNics = (PhysicalNic[])p.val;

            foreach (PhysicalNic pnic in propPhysicalNics)
            {
                try
                {
                    string evtetoObjectKey = _context.ObjectKeyGenerator.GeneratePhysicalNicKey(pnic, hostMoRef);

                    _context.mDSProxy.AddObject(evtetoObjectKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(pnic.GetType().Name), pnic.device);

                    _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.Name, pnic.device, false);
                    _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.ObjectType, _context.GetObjectType(pnic), false);

                    _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.Driver, pnic.driver, false);

                    // Link speed decides the connection state. With a speed the NIC is stored as
                    // "Connected" with speed and "full" or "half" duplex, and without one as
                    // "Disconnected".
                    if (pnic.linkSpeed != null)
                    {
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.LinkSpeedMb, pnic.linkSpeed.speedMb.ToString(), false);
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.FullDuplex, (pnic.linkSpeed.duplex ? "full" : "half"), false);

                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.ConnectionState, "Connected", false);
                    }

                    if (pnic.linkSpeed == null)
                    {
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.ConnectionState, "Disconnected", false);
                    }

                    // IP settings are written only when the NIC's spec has an IP section.
                    if (pnic.spec.ip != null)
                    {
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.DhcpEnabled, pnic.spec.ip.dhcp.ToString(), false);
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.IpAddress, pnic.spec.ip.ipAddress, false);
                        _context.mDSProxy.AddProperty(evtetoObjectKey, VIPropType.IpSubNetMask, pnic.spec.ip.subnetMask, false);
                    }

                    // Hints come from collectedData.HostToPnicNetworkHintDic, filled for this host
                    // before this export. With no entry for the host, no hint properties are
                    // written.
                    if (_context.collectedData.HostToPnicNetworkHintDic.ContainsKey(hostMoRef.Value))
                    {
                        foreach (PhysicalNicHintInfo info in _context.collectedData.HostToPnicNetworkHintDic[hostMoRef.Value])
                        {
                            if (info == null)
                            {
                                BaseLog.WriteWarn("PhysicalNicHintInfo info. info is null");
                                continue;
                            }

                            // A hint belongs to this NIC when the NIC found by the hint's device
                            // name has the same key. Every hint is checked against every NIC, so
                            // the cost is hints times NICs.
                            if (NetworkInfoHelper.GetPhysicalNicByName(info.device, propPhysicalNics).key.Equals(pnic.key))
                            {
                                AddPnicHintProperties(evtetoObjectKey, info);
                            }
                        }
                    }

                    string parentKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);

                    _context.mDSProxy.AddLinkProperty(parentKey, evtetoObjectKey, VIObjectType.HostSystem, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(pnic.GetType().Name));
                }
                catch (Exception ex)
                {
                    BaseLog.WriteLog(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the discovery hints of one physical NIC. Subnet and network hints are each joined
        /// into one string, followed by the connected switch port details and its device
        /// capabilities. Every value goes through StringHelper.GetNotSetString, so missing fields
        /// get the helper's placeholder.
        /// </summary>
        private void AddPnicHintProperties(string pnicObjKey, PhysicalNicHintInfo info)
        {
            try
            {
                if (info != null)
                {
                    if (info.subnet != null)
                    {
                        // Each non-null subnet hint adds a segment starting with ";". Example: two
                        // hints give ";vlan: 10, subnet: A;vlan: 20, subnet: B". An empty list
                        // still writes an empty string.
                        StringBuilder sb = new StringBuilder();

                        foreach (PhysicalNicIpHint hint in info.subnet)
                        {
                            if (hint == null)
                            {
                                BaseLog.WriteWarn("PhysicalNicIpHint hint. hint is null");

                                continue;
                            }

                            sb.Append(";vlan: " + StringHelper.GetNotSetString(hint.vlanId) + ", subnet: " + StringHelper.GetNotSetString(hint.ipSubnet));
                        }

                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintSubnet, sb.ToString());
                    }

                    if (info.network != null)
                    {
                        // Network name hints are built the same way, one ";"-prefixed segment per
                        // non-null hint.
                        StringBuilder sb = new StringBuilder();
                        foreach (PhysicalNicNameHint hint in info.network)
                        {
                            if (hint == null)
                            {
                                BaseLog.WriteWarn("PhysicalNicNameHint hint. hint is null");

                                continue;
                            }

                            sb.Append(";vlan: " + StringHelper.GetNotSetString(hint.vlanId) + "network: " + StringHelper.GetNotSetString(hint.network));
                        }

                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintNetwork, sb.ToString());
                    }

                    // The connected switch port fields are written only when port details exist.
                    // The capability flags further depend on deviceCapability being present.
                    if (info.connectedSwitchPort != null)
                    {
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintAddress, StringHelper.GetNotSetString(info.connectedSwitchPort.address));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCdpVersion, StringHelper.GetNotSetString(info.connectedSwitchPort.cdpVersion));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.DeviceName, StringHelper.GetNotSetString(info.connectedSwitchPort.devId));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintFullDuplex, StringHelper.GetNotSetString(info.connectedSwitchPort.fullDuplex));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintHardwarePlatform, StringHelper.GetNotSetString(info.connectedSwitchPort.hardwarePlatform));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintIpPrefix, StringHelper.GetNotSetString(info.connectedSwitchPort.ipPrefix));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintIpPrefixLen, StringHelper.GetNotSetString(info.connectedSwitchPort.ipPrefixLen));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintLocation, StringHelper.GetNotSetString(info.connectedSwitchPort.location));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintManagementAddress, StringHelper.GetNotSetString(info.connectedSwitchPort.mgmtAddr));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintMtu, StringHelper.GetNotSetString(info.connectedSwitchPort.mtu));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintPortId, StringHelper.GetNotSetString(info.connectedSwitchPort.portId));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintSamples, StringHelper.GetNotSetString(info.connectedSwitchPort.samples));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintSystemName, StringHelper.GetNotSetString(info.connectedSwitchPort.systemName));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintSoftwareVersion, StringHelper.GetNotSetString(info.connectedSwitchPort.softwareVersion));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintSystemOid, StringHelper.GetNotSetString(info.connectedSwitchPort.systemOID));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintTtl, StringHelper.GetNotSetString(info.connectedSwitchPort.ttl));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintTimeout, StringHelper.GetNotSetString(info.connectedSwitchPort.timeout));
                        _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.Vlan, StringHelper.GetNotSetString(info.connectedSwitchPort.vlan));

                        if (info.connectedSwitchPort.deviceCapability != null)
                        {
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabHost, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.host));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabIgmpEnabled, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.igmpEnabled));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabNetworkSwitch, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.networkSwitch));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabRepeater, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.repeater));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabRouter, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.router));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabSourceRouteBridge, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.sourceRouteBridge));
                            _context.mDSProxy.AddProperty(pnicObjKey, VIPropType.HintCapabTransparentBridge, StringHelper.GetNotSetString(info.connectedSwitchPort.deviceCapability.transparentBridge));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Finds the "config.network" value in the host's property set and returns true with it. It
        /// returns false with null when the host, the property set or that entry is missing. The
        /// first match wins, and null entries are skipped without a warning.
        /// </summary>
        private bool RetrieveNetworkInfo(ObjectContent host, out HostNetworkInfo hostNetworkInfo)
        {
            hostNetworkInfo = null;

            if (host == null || host.propSet == null)
            {
                return false;
            }

            foreach (DynamicProperty aDP in host.propSet)
            {
                if (aDP == null)
                {
                    continue;
                }

                if (aDP.name == "config.network")
                {
                    hostNetworkInfo = (HostNetworkInfo)aDP.val;
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Exports each standard virtual switch on the host, with its policy, its discovery
        /// protocol and its links to port group networks, physical NICs and the host. Before that
        /// it exports every opaque network. Port groups used by console or VMkernel virtual NICs
        /// get no Network object.
        /// </summary>
        private bool ExportVSwitchToDataTable(DynamicProperty p, ObjectContent host)
        {
            if (p == null)
            {
                return false;
            }

            ManagedObjectReference hostMoRef = host.obj;

            HostNetworkInfo networkInfo = null;

            // Needs "config.network" in the same property set. Without it, or without a port group
            // list, the method returns false before any switch is exported.
            RetrieveNetworkInfo(host, out networkInfo);

            //Collect portgroups
            if (networkInfo == null || networkInfo.portgroup == null)
            {
                return false;
            }

            // A copy of the host's port groups, searched by key for each name a switch lists.
            List<HostPortGroup> portgroups = new List<HostPortGroup>(networkInfo.portgroup);

            if (networkInfo.opaqueNetwork != null)
            {
                // Opaque networks are exported here, once per call and before any switch. A host
                // with no port group list never reaches this point, so its opaque networks are not
                // exported.
                foreach (HostOpaqueNetworkInfo opaqueNetworkInfo in networkInfo.opaqueNetwork)
                {
                    ExportOpaqueNetworkToDataTable(opaqueNetworkInfo, hostMoRef);
                }
            }

            // Collects the distinct port group names used by console and regular virtual NICs,
            // without duplicates. Those port groups still get the switch-to-network link below,
            // but no Network object.
            List<string> excludedPortgroups = new List<string>();

            if (networkInfo.consoleVnic != null)
            {
                foreach (HostVirtualNic vNic in networkInfo.consoleVnic)
                {
                    if (!string.IsNullOrEmpty(vNic.portgroup) && !excludedPortgroups.Contains(vNic.portgroup))
                    {
                        excludedPortgroups.Add(vNic.portgroup);
                    }
                }
            }

            if (networkInfo.vnic != null)
            {
                foreach (HostVirtualNic vNic in networkInfo.vnic)
                {
                    if (!string.IsNullOrEmpty(vNic.portgroup) && !excludedPortgroups.Contains(vNic.portgroup))
                    {
                        excludedPortgroups.Add(vNic.portgroup);
                    }
                }
            }

            // Each switch has its own try, so a failing switch is logged and the next one is still
            // exported.
            foreach (HostVirtualSwitch vs in ((HostVirtualSwitch[])p.val))
            {
                try
                {
                    string vSwitchKey = _context.ObjectKeyGenerator.GenerateHostVirtualSwitchKey(vs, host.obj);

                    _context.mDSProxy.AddObject(vSwitchKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(vs.GetType().Name), vs.name);

                    _context.mDSProxy.AddProperty(vSwitchKey, VIPropType.Name, vs.name, false);
                    _context.mDSProxy.AddProperty(vSwitchKey, VIPropType.ObjectType, _context.GetObjectType(vs), false);

                    // The Ports property is the configured port count minus 8. Example: numPorts
                    // 128 gives "120".
                    _context.mDSProxy.AddProperty(vSwitchKey, VIPropType.Ports, (vs.spec.numPorts - 8).ToString(), false);

                    this.ExportHostNetworkPolicy(vSwitchKey, vs.spec.policy, vs, networkInfo);

                    // Discovery protocol and operation are written only for bond-bridge switches
                    // that carry a link discovery configuration.
                    if (vs.spec.bridge != null && vs.spec.bridge is HostVirtualSwitchBondBridge && ((HostVirtualSwitchBondBridge)vs.spec.bridge).linkDiscoveryProtocolConfig != null)
                    {
                        _context.mDSProxy.AddProperty(vSwitchKey, VIPropType.HostVswitchLinkDiscoveryProtocol, ((HostVirtualSwitchBondBridge)vs.spec.bridge).linkDiscoveryProtocolConfig.protocol);

                        _context.mDSProxy.AddProperty(vSwitchKey, VIPropType.HostVswitchOperation, ((HostVirtualSwitchBondBridge)vs.spec.bridge).linkDiscoveryProtocolConfig.operation);
                    }

                    if (vs.portgroup != null)
                    {
                        foreach (string portgroupName in vs.portgroup)
                        {
                            if (portgroupName != null)
                            {
                                string netKey = _context.ObjectKeyGenerator.KeyGenerator.GenerateNetworkKey(portgroupName, hostMoRef);

                                // The switch-to-network link is added for every listed port group,
                                // before the exclusion check. Excluded port groups end up with a
                                // link but no Network object from this path.
                                _context.mDSProxy.AddLinkProperty(vSwitchKey, netKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(vs.GetType().Name), VIObjectType.Network);

                                // The switch's port group entries are matched against
                                // HostPortGroup.key. An entry with no matching port group, or a
                                // port group without a name, is linked but not exported.
                                HostPortGroup pg = portgroups.Find(p1 => { return p1.key == portgroupName; });

                                if (pg != null && pg.spec != null && !string.IsNullOrEmpty(pg.spec.name))
                                {
                                    if (!excludedPortgroups.Contains(pg.spec.name))
                                    {
                                        this.ExportPortgroupToDataTable(pg, vSwitchKey, vs, networkInfo, hostMoRef);
                                    }
                                }
                            }
                        }
                    }

                    // Each physical NIC name on the switch is turned back into the NIC key that
                    // ExportPNicToDataTable uses and linked to the switch. The host-to-switch link
                    // is added whether or not the switch has NICs.
                    if (vs.pnic != null && vs.pnic.Length != 0)
                    {
                        foreach (string pnic in vs.pnic)
                        {
                            _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.KeyGenerator.GeneratePhysicalNicKey(pnic, hostMoRef), vSwitchKey, VIObjectType.PhysicalNic, VIObjectType.HostVirtualSwitch);
                        }

                        _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef), vSwitchKey, VIObjectType.HostSystem, VIObjectType.HostVirtualSwitch);
                    }
                    else
                    {
                        _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef), vSwitchKey, VIObjectType.HostSystem, VIObjectType.HostVirtualSwitch);
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteLog(ex);

                    if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Records which physical NICs back each distributed switch on this host in
        /// _context.hostToDvSwitchToPnic[hostMoref][dvsUuid]. It writes nothing to the dataset.
        /// Proxy switches without a UUID are ignored, and empty NIC names are skipped.
        /// </summary>
        private void ExportProxySwitchPnics(DynamicProperty p, ObjectContent host)
        {
            if (p == null || host == null || host.obj == null || string.IsNullOrEmpty(host.obj.Value))
            {
                return;
            }

            try
            {
                string hostId = host.obj.Value;

                // The value is cast without a null check. A null array throws, and the catch below
                // logs it with the proxy-switch message.
                foreach (HostProxySwitch proxySwitch in (HostProxySwitch[])p.val)
                {
                    if (!string.IsNullOrEmpty(proxySwitch.dvsUuid))
                    {
                        if (!_context.hostToDvSwitchToPnic.ContainsKey(hostId))
                        {
                            _context.hostToDvSwitchToPnic.Add(hostId, new Dictionary<string, List<string>>());
                        }

                        // The lists are created on first sight and only appended to afterwards,
                        // with no duplicate check. Exporting the same host twice adds each NIC
                        // name twice.
                        if (!_context.hostToDvSwitchToPnic[hostId].ContainsKey(proxySwitch.dvsUuid))
                        {
                            _context.hostToDvSwitchToPnic[hostId].Add(proxySwitch.dvsUuid, new List<string>());
                        }

                        if (proxySwitch.pnic != null)
                        {
                            foreach (string pnicName in proxySwitch.pnic)
                            {
                                if (!string.IsNullOrEmpty(pnicName))
                                {
                                    _context.hostToDvSwitchToPnic[hostId][proxySwitch.dvsUuid].Add(pnicName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Failed to export links from proxyhostswitches to pnics", ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates one virtual NIC object under the host with its name, type, IP address, subnet
        /// mask and MAC. Console NICs are named by port group and others by device. Both use the
        /// port group as the display name. A null NIC or host reference returns false.
        /// </summary>
        private bool ExportVirtualNicToDataTable(HostVirtualNic vn, ManagedObjectReference hostMoRef, VIObjectType objTyp)
        {
            if (vn == null || hostMoRef == null)
            {
                return false;
            }

            try
            {
                string virtualNicObjKey = _context.ObjectKeyGenerator.GenerateHostVirtualNicKey(vn, hostMoRef);

                _context.mDSProxy.AddObject(virtualNicObjKey, objTyp, vn.portgroup);

                _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef), virtualNicObjKey, VIObjectType.HostSystem, objTyp);

                if (objTyp == VIObjectType.ConsoleVirtualNic)
                {
                    _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.Name, vn.portgroup, false);
                }
                else
                {
                    _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.Name, vn.device, false);
                }

                _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.ObjectType, _context.GetObjectType(vn), false);

                // spec and spec.ip are dereferenced without checks. A NIC without them throws
                // after the object, link, name and type are written, and the catch only logs it.
                _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.IpAddress, vn.spec.ip.ipAddress, false);
                _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.IpSubNetMask, vn.spec.ip.subnetMask, false);
                _context.mDSProxy.AddProperty(virtualNicObjKey, VIPropType.Mac, vn.spec.mac, false);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends each non-null console virtual NIC to the shared exporter with the
        /// ConsoleVirtualNic type. It returns false only for a null property.
        /// </summary>
        private bool ExportConsoleVnicToDataTable(DynamicProperty p, ManagedObjectReference hostMoRef)
        {
            if (p == null)
            {
                return false;
            }

            try
            {

                foreach (HostVirtualNic vn in ((HostVirtualNic[])p.val))
                {
                    if (vn != null)
                    {
                        ExportVirtualNicToDataTable(vn, hostMoRef, VIObjectType.ConsoleVirtualNic);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// Same as the console NIC loop, with the VirtualNic type. It returns nothing.
        /// </summary>
        private void ExportVnicToDataTable(DynamicProperty p, ManagedObjectReference hostMoRef)
        {
            if (p == null)
            {
                return;
            }

            try
            {

                foreach (HostVirtualNic vn in (HostVirtualNic[])p.val)
                {
                    if (vn != null)
                    {
                        ExportVirtualNicToDataTable(vn, hostMoRef, VIObjectType.VirtualNic);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Exports every datastore the host reports through the datastore exporter, then links the
        /// host to each one. bRemote is not read.
        /// </summary>
        private void ExportStoresToDataTable(ManagedObjectReference hostMoRef, bool bRemote)
        {
            try
            {

                // The datastore list is fetched again from the server. Export calls this when it
                // sees the "datastore" property but does not pass that property's value.
                DynamicProperty[] propSet = _context.GetObjectProperties(hostMoRef, ["datastore"]);

                if (propSet == null || propSet.Length == 0)
                {
                    return;
                }

                ManagedObjectReference[] propDss = (ManagedObjectReference[])propSet[0].val;

                if (propDss != null)
                {
                    /////////////////////////////////////////////////////////////////
                    // cycle thourh the datastores
                    /////////////////////////////////////////////////////////////////
                    foreach (ManagedObjectReference ds in propDss)
                    {
                        if (ds != null)
                        {
                            // The datastore exporter runs before the link is added. Both keys are
                            // regenerated from the references, so they match the keys that
                            // exporter and Export used.
                            _dsExporter.ExportDatastoreToDataTable(ds);

                            string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);
                            string dsKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(ds);

                            _context.mDSProxy.AddLinkProperty(hostKey, dsKey, VIObjectType.HostSystem, VIObjectType.Storage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds one VMotion object per host with the IP address, the mask, and a flag saying
        /// whether a VMkernel NIC is selected, then links it to the host. Without ipConfig, IP,
        /// mask and NIC are stored as empty strings.
        /// </summary>
        private void ExportVMotionToDataTable(DynamicProperty p, ManagedObjectReference hostMoRef)
        {
            string serviceNicKey = hostMoRef.Value + "VMotion";

            string ip = "";
            string mask = "";
            string vnicDevice = "";

            try
            {

                // The property value is cast inside the try. A null p or a value of another type
                // is caught and logged, and no VMotion object is written.
                HostVMotionInfo hostVMotionInfo = (HostVMotionInfo)p.val;

                if (hostVMotionInfo.ipConfig != null)
                {
                    ip = hostVMotionInfo.ipConfig.ipAddress;
                    mask = hostVMotionInfo.ipConfig.subnetMask;

                    // netConfig is read only when ipConfig exists, and is not checked for null
                    // itself. A missing netConfig throws, and the catch logs it before any VMotion
                    // object is created.
                    vnicDevice = hostVMotionInfo.netConfig.selectedVnic;
                }

                string objKey = _context.ObjectKeyGenerator.GenerateServiceNicKey(hostMoRef);

                _context.mDSProxy.AddObject(objKey, VIObjectType.VMotion, "VMotion");

                _context.mDSProxy.AddProperty(objKey, VIPropType.Name, "VMotion", false);
                _context.mDSProxy.AddProperty(objKey, VIPropType.IpAddress, ip, false);
                _context.mDSProxy.AddProperty(objKey, VIPropType.IpSubNetMask, mask, false);

                // VMQEnabled stores "True" when a NIC device is selected and "False" otherwise,
                // including when ipConfig was missing.
                _context.mDSProxy.AddProperty(objKey, VIPropType.VMQEnabled, (!string.IsNullOrEmpty(vnicDevice)).ToString(), false);

                string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef);
                _context.mDSProxy.AddLinkProperty(hostKey, objKey, VIObjectType.HostSystem, VIObjectType.VMotion);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);

                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        #endregion
    }
}
