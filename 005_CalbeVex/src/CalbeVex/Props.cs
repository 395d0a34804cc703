/*
 * Maps VIPropType values to PropInfo names and back, building both tables lazily on first use and
 * keeping them in static fields shared by every caller. GetProps fills the type-to-info table once
 * under a lock. GetPropsCode derives a name-to-type table from it. GetTypeFromName and Str2Code
 * answer lookups through these two tables. InitCompiler hands the PropInfo values to Compiler
 * once, on its first call.
 */
using System.Collections.Generic;

using Fluent;

using ObjLib;

using ScriptUtils;
using static ScriptUtils.Compiler;
using Utilities;

using VIBlib;

namespace CalbeVex
{
    public class Props
    {
        /// <summary>
        /// Delegate types for the local anonymous methods that build each table.
        /// </summary>
        private delegate Dictionary<VIPropType, PropInfo> vdict();
        private delegate Dictionary<string, VIPropType> xvdict();

        /// <summary>
        /// Both memory types are listed under the same name "Memory", so they are kept out of the
        /// name table and returned together for the name "memory".
        /// </summary>
        static VIPropType[] memory_type = [VIPropType.memorySize, VIPropType.Memory_MB];
        /// <summary>
        /// _pd maps each property type to its info and _dp maps lowercased names back to types;
        /// both stay null until first requested and are then reused.
        /// </summary>
        static Dictionary<VIPropType, PropInfo> _pd = null;
        static Dictionary<string, VIPropType> _dp = null;
        /// <summary>
        /// Resolves a name to zero, one or two types. "today" gives an empty array, "memory" gives
        /// both memory types, and any other name is looked up in the name table. An unknown name is
        /// logged and gives an empty array. For example "HostCount" lowercases to "hostcount" and
        /// returns the single NumberOfHosts type.
        /// </summary>
        public static VIPropType[] GetTypeFromName(string p)
        {
            p = p.ToLower();
            if (0 == string.Compare("today", p, System.StringComparison.InvariantCultureIgnoreCase))
                return [];

            if (0 == string.Compare("memory", p, System.StringComparison.InvariantCultureIgnoreCase))
                return memory_type;

            // Builds the name table on the first call; later calls reuse it.
            _dp ??= GetPropsCode();

            if (_dp.TryGetValue(p, out VIPropType c))
                return [c];

            BaseLog.WriteInfo("Name to Num convertion failed " + p);
            return [];
        }
        /// <summary>
        /// Separate locks guard the lazy creation of _dp and _pd.
        /// </summary>
        static object _locker = new object(), _locker_pd = new object();

        /// <summary>
        /// Treats the number as a VIPropType and returns its PropInfo name, or an empty string when
        /// the type has no entry or a null entry; e.g. the numeric value of VIPropType.Capacity
        /// returns "Capacity".
        /// </summary>
        public static string Str2Code(uint us)
        {
            VIPropType vt = (VIPropType)us;
            if (GetProps().TryGetValue(vt, out PropInfo pi) && pi != null)
                return pi.Name;
            else
                return string.Empty;
        }

        public static Dictionary<string, VIPropType> GetPropsCode()
        {
            xvdict xvdict = delegate ()
            {
                // Double-checked locking: the unlocked check returns an existing table quickly,
                // and the second check inside the lock stops a thread that waited on the lock from
                // building the table again.
                if (_dp is not null)
                    return _dp;
                lock (_locker)
                    if (_dp is null)
                    {
                        BaseLog.WriteInfo("=>");
                        // The name table is derived from the type table, so that one is built
                        // first if needed.
                        _pd ??= GetProps();
                        // Keys are lowercased names, and GetTypeFromName lowercases its input, so
                        // lookups match regardless of the case the caller used.
                        _dp = new Dictionary<string, VIPropType>(ScriptUtils.LowerComp.Instance);
                        // Both memory entries are skipped because they share one name. If any
                        // other name repeats, Add throws, a warning is logged and the loop stops,
                        // leaving the remaining entries out of the table.
                        foreach (var v in _pd)
                            if (VIPropType.Memory_MB != v.Key && VIPropType.memorySize != v.Key)
                                try { _dp.Add(v.Value.Name.ToLower(), v.Key); }
                                catch (System.Exception x) { BaseLog.WriteWarn(x.Message + " fill _dp  " + v.Value.Name.ToLower()); break; }

                    }
                return _dp;
            };

            return _dp ?? xvdict();
        }

        /// <summary>
        /// Lets InitCompiler pass the properties to Compiler only on its first call.
        /// </summary>
        static bool needInit = true;
        public static Dictionary<VIPropType, PropInfo> GetProps()
        {
            // Each entry pairs a property type with its name, and each AddAnd call is chained on
            // the result of the previous one, so the whole table comes from one expression.
            vdict vdict = delegate ()
            {
                return
new Dictionary<VIPropType, PropInfo>()
/*------------------- KPI -------------------*/
.AddAnd(VIPropType.CpuFrequencyMHz, new PropInfo("CPUFrequency"))
.AddAnd(VIPropType.Model, new PropInfo("HostModel"))
/*------------------- MEDIA -------------------*/
.AddAnd(VIPropType.CPU_Sockets, new PropInfo("CPUSockets"))
.AddAnd(VIPropType.FS_type, new PropInfo("FileSystemType"))
.AddAnd(VIPropType.Multiple_Host_Access, new PropInfo("Type"))
/*------------------- MEDIA -------------------*/
.AddAnd(VIPropType.NumberOfHosts, new PropInfo("HostCount"))
                    /*
                     virtual_host_container
                     */
.AddAnd(VIPropType.Name, new PropInfo("Name", "FlexString"))
.AddAnd(VIPropType.Capacity, new PropInfo("Capacity"))
.AddAnd(VIPropType.Free_Space, new PropInfo("FreeSpace"))
.AddAnd(VIPropType.VMCount, new PropInfo("VMCount"))
.AddAnd(VIPropType.Guest_OS, new PropInfo("GuestOS"))
.AddAnd(VIPropType.CPU, new PropInfo("vCPU"))
.AddAnd(VIPropType.Memory_MB, new PropInfo("Memory"))
.AddAnd(VIPropType.VirtualDiskSummary, new PropInfo("VirtualDiskSize"))
.AddAnd(VIPropType.Power_State, new PropInfo("PowerState"))
.AddAnd(VIPropType.memorySize, new PropInfo("Memory"))
.AddAnd(VIPropType.Processor_cores, new PropInfo("ProcessorCores"))
.AddAnd(VIPropType._LINK_VirtualMachineFolder_, new PropInfo("VMFolder"))
.AddAnd(VIPropType.Has_snapshots, new PropInfo("HasSnapshots"))
.AddAnd(VIPropType.eviptHasCheckpoints, new PropInfo("HasCheckpoints"))
.AddAnd(VIPropType.SnapshotCreateTime, new PropInfo("SnapshotCreateTime"))
.AddAnd(VIPropType.eviptCheckpointCreateTime, new PropInfo("CheckpointCreateTime"))
.AddAnd(VIPropType.DatastoreName, new PropInfo("Datastore"))
.AddAnd(VIPropType.LastRunDate, new PropInfo("LastBackupDate"))
.AddAnd(VIPropType.Location_Path, new PropInfo("InfrastructureLocation"))
.AddAnd(VIPropType.LocationFolder, new PropInfo("VMFolderPath"))
.AddAnd(VIPropType._LINK_Network_, new PropInfo("Network"))
.AddAnd(VIPropType.ReplicationJob, new PropInfo("ReplicationJob"))
.AddAnd(VIPropType.eviptReplicationJobWithServer, new PropInfo("ReplicationJobWithServer"))
.AddAnd(VIPropType.DatacenterName, new PropInfo("Datacenter"))
.AddAnd(VIPropType.InfrastructureType, new PropInfo("Infrastructure"))
.AddAnd(VIPropType._LINK_DatastoreCluster_, new PropInfo("DatastoreCluster"))
.AddAnd(VIPropType.GeoLocation, new PropInfo("Location"))
.AddAnd(VIPropType.eviptEntityID, new PropInfo("Ain’t an object"))
.AddAnd(VIPropType.eviptSnapshotAge, new PropInfo("SnapshotAge"))
.AddAnd(VIPropType.eviptCheckpointAge, new PropInfo("CheckpointAge"))
.AddAnd(VIPropType.eviptBackupRPO, new PropInfo("BackupRPO"))
.AddAnd(VIPropType.eviptReplicationRPO, new PropInfo("ReplicationRPO"))
.AddAnd(VIPropType.eviptIsReplica, new PropInfo("IsReplica"))
.AddAnd(VIPropType.eviptIsCdpReplica, new PropInfo("IsCdpReplica"))
.AddAnd(VIPropType.eviptIsShielded, new PropInfo("IsShielded"))
.AddAnd(VIPropType.eviptIsDRSEnabled, new PropInfo("IsDRSEnabled"))
.AddAnd(VIPropType.eviptFQDN, new PropInfo("FQDN"))
.AddAnd(VIPropType.eviptCustomProperty, new PropInfo("BpAgentPolicyName"))
.AddAnd(VIPropType._LINK_BackupJob_, new PropInfo("BackupJob"))
.AddAnd(VIPropType.eviptBackupJobWithServer, new PropInfo("BackupJobWithServer"))
.AddAnd(VIPropType._LINK_BpProtectedComputersGroup_, new PropInfo("ProtectionGroup"))
.AddAnd(VIPropType._LINK_BackupServer_, new PropInfo("BackupServer"))
.AddAnd(VIPropType.BpAgentLicenseType, new PropInfo("BpAgentLicenseType"))
.AddAnd(VIPropType.BpAgentManagementType, new PropInfo("BpAgentManagementType"))
.AddAnd(VIPropType.eviptAgentOperationMode, new PropInfo("AgentOperationMode"))
.AddAnd(VIPropType.eviptJobManagementMode, new PropInfo("JobManagementMode"))
.AddAnd(VIPropType.eviptBpAgentPolicyName, new PropInfo("AgentPolicyName"))
.AddAnd(VIPropType.eviptBpAgentPolicyNameWithServer, new PropInfo("AgentPolicyNameWithServer"))
    .AddAnd(VIPropType.Connection_State, new PropInfo("Connection_State"))
.AddAnd(VIPropType.eviptClusterName, new PropInfo("ClusterName"))
.AddAnd(VIPropType.hostName, new PropInfo("ComputerName"))
.AddAnd(VIPropType.ipAddress, new PropInfo("IpAddress"))
.AddAnd(VIPropType.UsedSpace, new PropInfo("UsedSpace"))
.AddAnd(VIPropType.eviptHasBackups, new PropInfo("HasBackups"))
.AddAnd(VIPropType.eviptHasDataBackupSessions, new PropInfo("HasDataBackupSessions"))
.AddAnd(VIPropType.eviptCDPPolicy, new PropInfo("CDPPolicy"))
.AddAnd(VIPropType.eviptCDPPolicyWithServer, new PropInfo("CDPPolicyWithServer"))
.AddAnd(VIPropType.eviptVmHost, new PropInfo("Host"))
.AddAnd(VIPropType.eviptBpEpPluginPolicyName, new PropInfo("ApplicationPolicyName"))
    .AddAnd(VIPropType.vCenter, new PropInfo("vCenter"))

                ;
            };

            // Builds the table once under a lock; the repeated null check stops a second thread
            // that waited on the lock from rebuilding it.
            if (_pd is null)
                lock (_locker_pd)
                    if (_pd is null)
                        _pd = vdict();

            return _pd;
        }

        /// <summary>
        /// The flag is cleared before Compiler.InitProps runs, so later calls do nothing even if
        /// that first call throws.
        /// </summary>
        public static void InitCompiler()
        {
            if (needInit)
            {
                needInit = false;
                Compiler.InitProps(GetProps().Values);
            }
        }
    }
}
