/*
 * Wraps one host managed object for the data provider. It caches that object's property values,
 * taken either from a full content load or from an incremental update, and turns them into the
 * provider's own enums, arrays and name-lookup tables behind IHostSystem. CreatePropertySpec lists
 * the property paths requested for this type. afterObjectUpdated then runs on each load or update
 * and reads those same paths through FindProperty, so a path left out of the spec never refreshes
 * its field. Storage topology is flattened into path records, single-path LUNs, iSCSI adapters and
 * an adapter-name cache, which MapSAdpaterInstanceName searches in a fixed order. The datastore
 * and disk maps back the other Map methods, and sensors come from CIM health when it has been set,
 * otherwise from runtime health.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
   using System.Text.RegularExpressions;
   using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
   using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
   using Evteto.Calderex.Vim;
   using Api;
   using Api.EntityInterfaces.EvteTo;
   using Enums;

    /// <summary>
    /// Holds the last known state of one host. Fields change only in afterObjectUpdated, through
    /// the internal Parent setter, or through CimHealth and SetAvailableStatus. Between updates
    /// every getter returns cached values and never queries the service.
    /// </summary>
    public class HostSystem : ObjectWithContent, IHostSystem, IMoRef, IObjectPermissions
   {
      /// <summary>
      /// Managed object type name written into the PropertySpec built by CreatePropertySpec.
      /// </summary>
      public const string type_name = "HostSystem";

          /// <summary>
          /// Property paths read by afterObjectUpdated. Each constant below also appears in
          /// CreatePropertySpec, so adding a path here without adding it there leaves its field
          /// stuck at its initial value.
          /// </summary>
          internal const string prop_name = "name";
      internal const string prop_parent = "parent";
      internal const string prop_rt_connState = "runtime.connectionState";
          internal const string prop_hw_si_uuid = "hardware.systemInfo.uuid";
          internal const string prop_sum_hw_vendor = "summary.hardware.vendor";
          internal const string prop_sum_hw_model = "summary.hardware.model";
         internal const string prop_sum_hw_numCpuCore = "summary.hardware.numCpuCores";
          internal const string prop_sum_hw_cpuMhz = "summary.hardware.cpuMhz";
         internal const string prop_sum_hw_cpuPkgs = "summary.hardware.numCpuPkgs";
          internal const string prop_sum_hw_cpuModel = "summary.hardware.cpuModel";
          internal const string prop_sum_hw_memSize = "summary.hardware.memorySize";
          internal const string prop_sum_hw_numNics = "summary.hardware.numNics";
          internal const string prop_sum_hw_numHba = "summary.hardware.numHBAs";
      internal const string prop_sum_cfg_vmotion = "summary.config.vmotionEnabled";
          internal const string prop_sum_rt_maintmode = "summary.runtime.inMaintenanceMode";
          internal const string prop_sum_qs_cpu = "summary.quickStats.overallCpuUsage";
          internal const string prop_sum_qs_mem = "summary.quickStats.overallMemoryUsage";
          internal const string prop_cfg_version = "summary.config.product.version";
      internal const string prop_cfg_apiversion = "summary.config.product.apiVersion";
      internal const string prop_cfg_prodLine = "config.product.productLineId";
      internal const string prop_cfg_fsv = "config.fileSystemVolume";
      internal const string prop_rt_powerState = "runtime.powerState";
      internal const string prop_rt_bootTime = "runtime.bootTime";
          internal const string prop_datastore = "datastore";
          internal const string prop_network = "network";
      internal const string prop_permission = "permission";
      internal const string prop_triggered_alarm_state = "triggeredAlarmState";
      internal const string prop_cfgmgr_health = "configManager.healthStatusSystem";
      internal const string prop_cfgmgr_health_runtime = "runtime.healthSystemRuntime";
          internal const string prop_cfg_strgdev = "config.storageDevice";
      internal const string prop_cfg_net_portgroup = "config.network.portgroup";
      internal const string prop_cfg_net_pnic = "config.network.pnic";
      internal const string prop_vsan_int_sys = "configManager.vsanInternalSystem";
      internal const string prop_vsan_config = "config.vsanHostConfig";

      protected string m_Name;
      protected HsConnectionStates m_ConnectionState;
      protected HsPowerStates m_PowerState;
      protected int m_MemUsage;
      protected int m_CpuUsage;
      protected bool m_IsMaintenanceMode;
      protected bool m_IsVmotionEnabled;
      protected int m_HbaCount;
      protected int m_NicCount;
      protected long m_MemSize;
      protected string m_CpuModel;
      protected short m_CpuPackagesCount;
      protected short m_CpuCoresCount;
      protected int m_CpuMhz;
      protected string m_Vendor;
      protected string m_Model;
      protected string m_Version;
      protected string m_ApiVersion;
      protected string m_Uuid;
      /// <summary>
      /// Starts as an empty string rather than null, so ProductLineId returns empty until the
      /// product line property is first read.
      /// </summary>
      protected string m_ProductLineId = string.Empty;
      protected DateTime? m_BootTime;
      /// <summary>
      /// Can be replaced through the internal Parent setter. The next update that reports a
      /// non-null parent overwrites it again.
      /// </summary>
      protected IMoRef m_Parent;
      /// <summary>
      /// Keeps the parent as last reported by the service, unaffected by the internal Parent
      /// setter.
      /// </summary>
      protected IMoRef m_OriginalParent;
      private ManagedObjectReference m_HealthStatusSystem;
      protected HealthSystemRuntime m_Health;
      /// <summary>
      /// Set from outside through CimHealth. When non-null, GetSensors uses it instead of m_Health.
      /// </summary>
      protected HealthSystemRuntime m_CimHealth;
      /// <summary>
      /// Maps storage path names to adapter instance names. afterObjectUpdated prefills it, and
      /// MapSAdpaterInstanceName adds to it with TryAdd as a lookup cache. A storage device update
      /// replaces the whole dictionary, dropping any cached lookups.
      /// </summary>
      protected ConcurrentDictionary<string, string> m_StorageAdapterNameMap = new ConcurrentDictionary<string, string>();
      /// <summary>
      /// Keys are the last path segment for NAS mounts, the volume uuid for VMFS, and the
      /// hyphen-free scId for vvol volumes. Values are datastore names. It uses the default
      /// case-sensitive comparer until the first file system volume update replaces it with a
      /// case-insensitive one.
      /// </summary>
      protected Dictionary<string, string> m_DatastoreNameMap = new Dictionary<string, string>();
      protected Dictionary<string, string> m_DiskNameMap = new Dictionary<string, string>();
      /// <summary>
      /// Stays null until a file system volume property has been seen. After that it is an array,
      /// possibly empty.
      /// </summary>
      protected IHsVmfsMountInfo[] m_HostVmfsMountInfo;
      private List<IPermission> m_Permissions;
      /// <summary>
      /// Starts empty and is reset to empty when the property arrives as null, so Datastores never
      /// returns null.
      /// </summary>
      private IMoRef[] m_Datastores = Array.Empty<IMoRef>();
      private IMoRef[] m_Networks = Array.Empty<IMoRef>();
      /// <summary>
      /// These three lists are built from the storage device property and searched, in order, by
      /// MapSAdpaterInstanceName. Each stays null until its part of the topology is present.
      /// </summary>
      private List<OnePathLun> m_OnePathLuns;
      private List<ScsiAdapter> m_ScsiAdapters;
      private List<StoragePathName> m_StoragePathNames;
      private VsanHostConfigInfo m_VsanConfig;
      private ManagedObjectReference m_VsanInternalSystem;
        /// <summary>
        /// Defaults to true. Only SetAvailableStatus changes it, so property updates never touch
        /// it.
        /// </summary>
        protected bool m_Available = true;

      /// <summary>
      /// Builds the host from a full content result. The base class is given the accessor to read
      /// properties from.
      /// </summary>
      internal HostSystem( ServiceImpl i_Service, ObjectContentAccessor i_Content )
               : base( i_Service, i_Content )
      {
      }

      /// <summary>
      /// Builds the host from an incremental update message handled by the base class.
      /// </summary>
      internal HostSystem(ServiceImpl i_Service, ObjectUpdate i_Update)
         : base(i_Service, i_Update)
      {
      }

      /// <summary>
      /// Gets the permission properties of a managed entity.
      /// </summary>
      /// <value>The managed entity's permissions.</value>
      public IPermission[] Users
      {
         // Returns a fresh array on each call, or null when no permissions have been loaded yet.
         get => m_Permissions?.ToArray();
      }

      /// <summary>
      /// Made public to allow Datacenter to get deeper permissions
      /// </summary>
      public override void AppendLocalPermissions()
      {
         // Passes the list by reference so the shared base routine can create or extend the list
         // this host holds.
         appendLocalPermissions(
                 ref m_Permissions
                );
      }

           /// <summary>
           /// Null when the triggered alarm property was empty. Otherwise it holds an array,
           /// possibly empty, rebuilt by updateAlarmState.
           /// </summary>
           public IHsTriggeredSensorGroup[] TriggeredSensorGroups
      {
         get;
         private set;
      }

      public IHsPortgroup[] Portgroups
      {
         get;
         private set;
      }

      public IHsPnic[] Pnics
      {
         get;
         private set;
      }

      /// <summary>
      /// When FindProperty reports no value, the previous Portgroups stay as they were. Otherwise
      /// the array is cleared first, so a null or empty property leaves Portgroups null rather than
      /// stale.
      /// </summary>
      private void updatePortGroups(bool i_InitialUpdate)
      {
         HostPortGroup[] portgroups = null;
         if ( !this.FindProperty( prop_cfg_net_portgroup, ref portgroups, i_InitialUpdate ) )
            return;

         Portgroups = null;

         if ( portgroups == null || portgroups.Length == 0 )
            return;

         // Only the key is kept. HsPortGroup derives the display name from it and points back at
         // this host.
         Portgroups = Array.ConvertAll( portgroups, ( x ) => new HsPortGroup( this, x.key ) );
      }

      /// <summary>
      /// Follows the same keep, clear and rebuild rule as updatePortGroups, applied to physical
      /// NICs.
      /// </summary>
      private void updatePnics( bool i_InitialUpdate )
      {
         PhysicalNic[] pnics = null;
         if ( !this.FindProperty( prop_cfg_net_pnic, ref pnics, i_InitialUpdate ) )
            return;

         Pnics = null;

         if ( pnics == null || pnics.Length == 0 )
            return;

         Pnics = Array.ConvertAll( pnics, ( x ) => new HsPnic( x ) );
      }

      /// <summary>
      /// Turns triggered alarms into sensor-group entries. It keeps only yellow or red alarms whose
      /// definition names hardware sensor groups, and gives each alarm one entry with all its group
      /// names joined.
      /// </summary>
      protected void updateAlarmState( bool i_InitialUpdate )
      {
         AlarmState[] alarmStates = null;
         if ( !this.FindProperty( prop_triggered_alarm_state, ref alarmStates, i_InitialUpdate ) )
            return;

         TriggeredSensorGroups = null;

         if ( alarmStates == null || alarmStates.Length == 0 )
            return;

         var triggeredSensorGroups = new List<IHsTriggeredSensorGroup>();

         foreach ( var state in alarmStates )
         {
            // Green or gray alarm states are skipped, so only active warnings or errors produce
            // entries.
            if ( state.overallStatus == ManagedEntityStatus.yellow ||
                 state.overallStatus == ManagedEntityStatus.red )
            {
                      // Looks up the alarm definition through the service's alarm manager. Alarms
                      // it cannot resolve add nothing.
                      var alarmInfo = m_Service.AlarmManager.FindAlarmInfo(state.alarm);
               if ( alarmInfo != null )
               {
                  // A set, so a group named by several nested expressions of one alarm is listed
                  // once.
                  var sensorGroupNames = new HashSet<string>();
                  getAlarmSensorGroupNames( alarmInfo.expression, ref sensorGroupNames );
                  string sensorGroupName = string.Empty;
                  // Joins the names with ", " in the set's enumeration order. For example, a set
                  // of Memory and Fan gives "Memory, Fan" or "Fan, Memory".
                  if ( sensorGroupNames.Count > 0 )
                  {
                     foreach ( string name in sensorGroupNames )
                     {
                        if ( sensorGroupName.Length > 0 )
                           sensorGroupName += ", ";

                        sensorGroupName += name;
                     }
                  }

                  // An alarm whose expression names no sensor group produces no entry at all.
                  if ( !string.IsNullOrEmpty( sensorGroupName ) )
                     triggeredSensorGroups.Add(new HsTriggeredSensorGroup(
                             sensorGroupName,
                             state.overallStatus == ManagedEntityStatus.red ? VwSensorState.Red : VwSensorState.Yellow
                             ));
               }
            }
         }
         // An empty array here, as opposed to null, means alarm states were present but none
         // qualified.
         TriggeredSensorGroups = triggeredSensorGroups.ToArray();
      }

      /// <summary>
      /// Walks an alarm expression tree recursively. Or and And nodes recurse into their children,
      /// and only event expressions of the two hardware event types add names. Every other
      /// expression type adds nothing.
      /// </summary>
      protected void getAlarmSensorGroupNames( object i_Exp, ref HashSet<string> io_SensorGroupNames )
      {
         if ( i_Exp is OrAlarmExpression or AndAlarmExpression )
         {
            // Both Or and And expressions expose an expression array, and the dynamic access reads
            // it without a cast for each type.
            foreach ( AlarmExpression expt in ( (dynamic)i_Exp ).expression )
            {
               getAlarmSensorGroupNames( expt, ref io_SensorGroupNames );
            }
         }

         if ( i_Exp is EventAlarmExpression eventExp )
         {
            // For CIM group health events, each comparison on the "group" attribute adds its
            // value, or "Other" when the value is blank. If there are no comparisons, "Other" is
            // added.
            if ( eventExp.eventTypeId == "com.evteto.vc.cim.CIMGroupHealthStateChanged" )
            {
               if ( eventExp.comparisons != null )
               {
                  foreach ( EventAlarmExpressionComparison cmp in eventExp.comparisons )
                  {
                     if ( cmp.attributeName == "group" )
                     {
                        // A comparison on any other attribute contributes nothing, so a non-null
                        // comparison list can add no name.
                        io_SensorGroupNames.Add( string.IsNullOrWhiteSpace( cmp.value ) ? "Other" : cmp.value );
                     }
                  }
               }
               else
               {
                  io_SensorGroupNames.Add( "Other" );
               }
            }
            else if ( eventExp.eventTypeId == "com.evteto.vc.HardwareSensorGroupStatus" )
            {
               if ( eventExp.comparisons != null )
               {
                  foreach ( EventAlarmExpressionComparison cmp in eventExp.comparisons )
                  {
                      if ( string.Compare( cmp.value, "red", true ) == 0 ||
                          string.Compare( cmp.value, "yellow", true ) == 0 )
                      {
                        io_SensorGroupNames.Add( string.IsNullOrWhiteSpace( cmp.attributeName ) ? "Other" : cmp.attributeName );
                      }
                  }
               }
               else
               {
                  // With no comparisons at all, the alarm still counts as one unnamed group.
                  io_SensorGroupNames.Add( "Other" );
               }
            }
         }
      }

      /// <summary>
      /// Refreshes cached fields from the current content or update. Each FindProperty call that
      /// returns false leaves its field as it was. The parts that are rebuilt wholesale, such as
      /// port groups, NICs, alarms, the datastore map, the storage maps and the arrays, are
      /// replaced only when their own property is reported.
      /// </summary>
      protected override void afterObjectUpdated( bool i_InitialUpdate )
      {
         if ( this.FindProperty( prop_name, ref m_Name, i_InitialUpdate ) &&
                 !string.IsNullOrEmpty( m_Name ) )
            // Decode escape characters inside m_Name because precentile is
            // encoded sometimes to after save as host value (pathname) so
            // compare to that latter parameter is not accurate. That caused
            // false validation check and issue where host fails to be populated
            // in WAM.
            m_Name = decodeEscapeCharacters( m_Name );

         // Starts at zero. A reported state outside the three known values maps to Unknown.
         HostSystemConnectionState cstate = 0;
         if ( this.FindProperty( prop_rt_connState, ref cstate, i_InitialUpdate ) )
         {
            switch ( cstate )
            {
               case HostSystemConnectionState.connected:
                  m_ConnectionState = HsConnectionStates.Connected;
                  break;
               case HostSystemConnectionState.notResponding:
                  m_ConnectionState = HsConnectionStates.NotResponding;
                  break;
               case HostSystemConnectionState.disconnected:
                  m_ConnectionState = HsConnectionStates.Disconnected;
                  break;
               default:
                  m_ConnectionState = HsConnectionStates.Unknown;
                  break;
            }
         }

         // Permissions are read by the shared base helper before the derived collections are
         // rebuilt.
         updatePermissions(prop_permission, ref m_Permissions, i_InitialUpdate);

         updateAlarmState( i_InitialUpdate );

         updatePortGroups( i_InitialUpdate );

         updatePnics( i_InitialUpdate );

         // Standby is reported as suspended. Any other value besides on or off becomes unknown.
         HostSystemPowerState power_state = HostSystemPowerState.unknown;
         if ( this.FindProperty( prop_rt_powerState, ref power_state, i_InitialUpdate ) )
         {
            switch ( power_state )
            {
               case HostSystemPowerState.standBy:
                  m_PowerState = HsPowerStates.HS_POWER_SUSPENDED;
                  break;
               case HostSystemPowerState.poweredOff:
                  m_PowerState = HsPowerStates.HS_POWER_OFF;
                  break;
               case HostSystemPowerState.poweredOn:
                  m_PowerState = HsPowerStates.HS_POWER_ON;
                  break;
               default:
                  m_PowerState = HsPowerStates.HS_POWER_UNKNOWN;
                  break;
            }
         }
         ManagedObjectReference parent = null;
         // A null parent leaves the previous one. A non-null parent resets both Parent and
         // OriginalParent, replacing any value set through the internal setter.
         if ( this.FindProperty( prop_parent, ref parent, i_InitialUpdate ) &&
             parent != null )
         {
            m_Parent = new MoRef( parent );
            m_OriginalParent = m_Parent;
         }
         this.FindProperty( prop_sum_hw_vendor, ref m_Vendor, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_model, ref m_Model, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_numCpuCore, ref m_CpuCoresCount, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_cpuMhz, ref m_CpuMhz, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_cpuPkgs, ref m_CpuPackagesCount, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_cpuModel, ref m_CpuModel, i_InitialUpdate );

         this.FindProperty( prop_sum_hw_memSize, ref m_MemSize, i_InitialUpdate );

         this.FindProperty( prop_sum_hw_numNics, ref m_NicCount, i_InitialUpdate );
         this.FindProperty( prop_sum_hw_numHba, ref m_HbaCount, i_InitialUpdate );

         // Unfortunately, the property value in ESX 3i is not set
         // properly (set to false always).
         this.FindProperty( prop_sum_cfg_vmotion, ref m_IsVmotionEnabled, i_InitialUpdate );

         // Maintenance mode and the quick-stat CPU and memory usage come straight from the
         // summary. Quick stats keep the unit the service reports them in.
         this.FindProperty( prop_sum_rt_maintmode, ref m_IsMaintenanceMode, i_InitialUpdate );

         this.FindProperty( prop_sum_qs_cpu, ref m_CpuUsage, i_InitialUpdate );
         this.FindProperty( prop_sum_qs_mem, ref m_MemUsage, i_InitialUpdate );

         this.FindProperty( prop_cfg_version, ref m_Version, i_InitialUpdate );
         this.FindProperty( prop_cfg_apiversion, ref m_ApiVersion, i_InitialUpdate );
         this.FindProperty( prop_cfg_prodLine, ref m_ProductLineId, i_InitialUpdate );

         this.FindProperty( prop_rt_bootTime, ref m_BootTime, i_InitialUpdate );

         this.FindProperty( prop_cfgmgr_health, ref m_HealthStatusSystem, i_InitialUpdate );

         this.FindProperty( prop_vsan_int_sys, ref m_VsanInternalSystem, i_InitialUpdate );
         this.FindProperty( prop_vsan_config, ref m_VsanConfig, i_InitialUpdate );

         // Normalises boot time to UTC. An Unspecified kind is treated as local time by
         // ToUniversalTime, the same as Local.
         if ( m_BootTime.HasValue && (m_BootTime.Value.Kind != DateTimeKind.Utc) )
            m_BootTime = m_BootTime.Value.ToUniversalTime();

         this.FindProperty( prop_cfgmgr_health_runtime, ref m_Health, i_InitialUpdate );
         HostFileSystemVolumeInfo fileSystemVolume = null;
         this.FindProperty( prop_cfg_fsv, ref fileSystemVolume, i_InitialUpdate );
         // The datastore map and mount list are rebuilt only when the file system volume property
         // is present. The new map is case-insensitive.
         if ( fileSystemVolume != null )
         {
            m_DatastoreNameMap = new( StringComparer.OrdinalIgnoreCase );
            var mountInfo = fileSystemVolume.mountInfo;
            // A volume property without mount info clears the mount list to empty but leaves the
            // new, empty map.
            if ( mountInfo != null )
            {
               var mounts = new List<IHsVmfsMountInfo>( mountInfo.Length );
               foreach ( HostFileSystemMountInfo mount in mountInfo )
               {
                  // NAS datastores are keyed by the last path segment. For example, "/a/b/nfs1"
                  // gives pos 4 and the key "nfs1". A path with no '/' or ending in '/' is
                  // skipped.
                  if ( mount.volume is HostNasVolume nasVol )
                  {
                     if ( !string.IsNullOrEmpty( mount.mountInfo.path ) )
                     {
                        var pos = mount.mountInfo.path.LastIndexOf( '/' );
                        if ( pos == -1 || pos >= mount.mountInfo.path.Length - 1 )
                           continue;

                        var key = mount.mountInfo.path[( pos + 1 )..];
                        if ( !string.IsNullOrEmpty( key ) )
                           m_DatastoreNameMap[key] = mount.volume.name;
                     }
                  }
                  else if ( mount.volume is HostVmfsVolume vol )
                  {
                     // VMFS datastores are keyed by volume uuid. Each extent also records its disk
                     // name as a partition of that volume.
                     m_DatastoreNameMap[vol.uuid] = vol.name;
                     foreach ( var extent in vol.extent )
                     {
                        mounts.Add( new HostVmfsMountInfo( extent.diskName, vol.name, vol.uuid ) );
                     }
                  }
                  else if ( mount.volume is HostVvolVolume hvVol && !string.IsNullOrEmpty( hvVol.scId ) && hvVol.scId.StartsWith( "vvol:" ) )
                  {
                     var key = hvVol.scId;
                     key = key.Replace( "-", string.Empty );
                     m_DatastoreNameMap[key] = mount.volume.name;
                  }
               }

               // Replaces the previous mount list entirely.
               m_HostVmfsMountInfo = mounts.ToArray();
            }
            else
               m_HostVmfsMountInfo = [];
         }
         this.FindProperty( prop_hw_si_uuid, ref m_Uuid, i_InitialUpdate );
         HostStorageDeviceInfo storageDevice = null;
         this.FindProperty( prop_cfg_strgdev, ref storageDevice, i_InitialUpdate );
         // A storage device update resets the adapter-name cache and the disk map. The three
         // topology lists are replaced only inside their own guards below.
         if ( storageDevice != null )
         {
            m_StorageAdapterNameMap = new( StringComparer.OrdinalIgnoreCase );
            m_DiskNameMap = new( StringComparer.OrdinalIgnoreCase );
            // Path records need all five topology arrays. Without them, m_StoragePathNames keeps
            // whatever an earlier update built.
            if ( storageDevice.plugStoreTopology?.path != null &&
                 storageDevice.hostBusAdapter != null &&
                 storageDevice.scsiLun != null &&
                 storageDevice.plugStoreTopology.device != null &&
                 storageDevice.plugStoreTopology.adapter != null )
            {
               // Builds one record per path that can be traced through device, LUN, topology
               // adapter and host bus adapter. A path with a broken link at any step is skipped.
               m_StoragePathNames = new List<StoragePathName>(storageDevice.plugStoreTopology.path.Length);
               foreach ( HostPlugStoreTopologyPath path in storageDevice.plugStoreTopology.path )
               {
                  if ( path.name == null || path.device == null || path.adapter == null || path.target == null )
                     continue;

                  // Strips the fixed target key prefix. The remainder becomes the record's Target,
                  // which IsMyDeviceName looks for in device names.
                  var runtime = path.target.StartsWith( "key-vim.host.PlugStoreTopology.Target-" )
                          ? path.target["key-vim.host.PlugStoreTopology.Target-".Length..]
                          : path.target;

                  var device = storageDevice.plugStoreTopology.device.FirstOrDefault( x => x.key == path.device );
                  if ( device == null )
                     continue;

                  var lun = storageDevice.scsiLun.FirstOrDefault( x => x.key == device.lun );
                  // LUNs without a display or canonical name cannot form an instance name, so
                  // their paths are dropped.
                  if ( lun?.displayName == null || lun.canonicalName == null )
                     continue;

                  var topologyAdapter = storageDevice.plugStoreTopology.adapter.FirstOrDefault( x => x.key == path.adapter );
                  if ( topologyAdapter == null )
                     continue;

                  var hostBusAdapter = storageDevice.hostBusAdapter.FirstOrDefault( x => x.key == topologyAdapter.adapter );
                  if ( hostBusAdapter == null )
                     continue;

                  // Runtime path name, for example adapter device vmhba1 with channel 0, target 2
                  // and LUN 5 gives "vmhba1:C0:T2:L5".
                  var runtimeName = $"{hostBusAdapter.device}:C{path.channelNumber}:T{path.targetNumber}:L{path.lunNumber}";

                  m_StoragePathNames.Add( new StoragePathName( path.name, runtimeName, hostBusAdapter, runtime, lun.canonicalName, lun.displayName ) );
               }
            }

            // For every LUN, the disk map gets canonical name to display name. A LUN whose
            // topology device has exactly one path also gets a OnePathLun entry.
            if ( storageDevice.scsiLun != null )
            {
               m_OnePathLuns = new();

               foreach ( ScsiLun lun in storageDevice.scsiLun )
               {
                  m_DiskNameMap[lun.canonicalName] = lun.displayName;

                  if ( storageDevice.plugStoreTopology?.path != null &&
                      storageDevice.hostBusAdapter != null &&
                      storageDevice.plugStoreTopology.device != null &&
                      storageDevice.plugStoreTopology.adapter != null )
                  {
                     var lunDevice = storageDevice.plugStoreTopology.device.FirstOrDefault( dev =>
                         dev.lun == lun.key );

                     // A LUN with several paths is left out, because its canonical name alone
                     // cannot identify one runtime path.
                     if ( lunDevice?.path != null && lunDevice.path.Length == 1 )
                     {
                        var lunPath = storageDevice.plugStoreTopology.path.FirstOrDefault( x =>
                            x.key == lunDevice.path[0] );

                        if ( lunPath != null )
                        {
                           var topologyAdapter = storageDevice.plugStoreTopology.adapter.FirstOrDefault( x =>
                               x.key == lunPath.adapter );

                           if ( topologyAdapter != null )
                           {
                              var hostBusAdapter = storageDevice.hostBusAdapter.FirstOrDefault( x => x.key == topologyAdapter.adapter );
                              if ( hostBusAdapter != null )
                              {
                                 m_OnePathLuns.Add( new OnePathLun(
                                         lun.canonicalName,
                                         $"{hostBusAdapter.device}:C{lunPath.channelNumber}:T{lunPath.targetNumber}:L{lunPath.lunNumber}",
                                         lun.displayName ) );
                              }
                           }
                        }
                     }
                  }
               }
            }

            // Only iSCSI host bus adapters are kept. Each pairs its iSCSI name with its adapter
            // device so iSCSI-prefixed names can be rewritten later.
            if ( storageDevice.hostBusAdapter != null )
            {
               m_ScsiAdapters = new List<ScsiAdapter>();
               foreach ( HostHostBusAdapter hba in storageDevice.hostBusAdapter )
               {
                  if ( !( hba is HostInternetScsiHba isHba ) )
                     continue;

                  m_ScsiAdapters.Add( new ScsiAdapter( isHba.iScsiName, isHba.device ) );
               }
            }

            // Prefills the adapter-name cache with path name to instance name. Only paths with
            // channel, target and LUN numbers all specified, and whose adapter, host bus adapter,
            // device and LUN all resolve, are added.
            if ( storageDevice.plugStoreTopology?.path != null &&
                storageDevice.plugStoreTopology.adapter != null )
            {
               foreach ( HostPlugStoreTopologyPath path in storageDevice.plugStoreTopology.path )
               {
                  if ( !path.channelNumberSpecified ||
                      !path.targetNumberSpecified ||
                      !path.lunNumberSpecified )
                  {
                     // IGNORE no need for debug log
                     continue;
                  }

                  HostPlugStoreTopologyAdapter adapter = null;
                  foreach ( HostPlugStoreTopologyAdapter info in storageDevice.plugStoreTopology.adapter )
                  {
                     if ( info.key == path.adapter )
                     {
                        adapter = info;
                        break;
                     }
                  }

                  if ( adapter == null )
                     continue;

                  HostHostBusAdapter hba = null;
                  // With no host bus adapter array, this block is skipped and no path gets a
                  // prefilled entry.
                  if ( storageDevice.hostBusAdapter != null )
                  {
                     foreach ( HostHostBusAdapter hostBus in storageDevice.hostBusAdapter )
                     {
                        if ( hostBus.key == adapter.adapter )
                        {
                           hba = hostBus;
                           break;
                        }
                     }

                     if ( hba == null )
                        continue;

                     if ( storageDevice.plugStoreTopology.device == null ||
                         storageDevice.scsiLun == null )
                        continue;

                     HostPlugStoreTopologyDevice device = storageDevice.plugStoreTopology.device.FirstOrDefault( x => x.key == path.device );
                     if ( device == null )
                     {
                        // IGNORE no need for debug log
                        continue;
                     }

                     var lun = storageDevice.scsiLun.FirstOrDefault( x => x.key == device.lun );
                     if ( lun == null )
                     {
                        // IGNORE no need for debug log
                        continue;
                     }

                     var key = $"{hba.device}:C{path.channelNumber}:T{path.targetNumber}:L{path.lunNumber}";

                     // For example, path name to "vmhba1:C0:T2:L5 (Disk A)". If two paths share a
                     // name, the later one wins.
                     m_StorageAdapterNameMap[path.name] = StoragePathName.ToCylenoInstanceName( key, lun.displayName );
                  }
               }
            }
         }
         // A reported null datastore list becomes an empty array. An unreported list leaves the
         // previous array.
         ManagedObjectReference[] datastores = null;
         if ( this.FindProperty( prop_datastore, ref datastores, i_InitialUpdate ) )
         {
            if(datastores != null)
            {
               int numDatastores = datastores.Length;
               m_Datastores = new IMoRef[numDatastores];

               for ( int j = 0; j < numDatastores; ++j )
                  m_Datastores[j] = new MoRef( datastores[j] );
            }
            else
            {
               m_Datastores = [];
            }
         }
         // Uses the same rule as datastores: reported null becomes empty, and unreported keeps the
         // previous array.
         ManagedObjectReference[] networks = null;
         if ( this.FindProperty( prop_network, ref networks, i_InitialUpdate ) )
         {
            if(networks != null)
            {
               int numNetworks = networks.Length;
               m_Networks = new IMoRef[numNetworks];

               for ( int j = 0; j < numNetworks; ++j )
                  m_Networks[j] = new MoRef( networks[j] );
            }
            else
            {
               m_Networks = [];
            }
         }
      }

      /// <summary>
      /// Builds the property request for this type. With all set to false, only the listed paths
      /// are fetched. allSpecified must be true for the serializer to send the all flag at all.
      /// </summary>
      public static PropertySpec CreatePropertySpec( ServiceImpl i_Service )
      {
         var spec = new PropertySpec
                       {
                          type = type_name,
                          all = false,
                          allSpecified = true
                       };

         var pathset = new List<string>(
                 new[]
                    {
                       prop_name,
                       prop_parent,
                       prop_rt_connState,
              prop_hw_si_uuid,
              prop_sum_hw_vendor,
              prop_sum_hw_model,
             prop_sum_hw_numCpuCore,
              prop_sum_hw_cpuMhz,
             prop_sum_hw_cpuPkgs,
              prop_sum_hw_cpuModel,
              prop_sum_hw_memSize,
              prop_sum_hw_numNics,
              prop_sum_hw_numHba,
              prop_sum_cfg_vmotion,
              prop_sum_rt_maintmode,
              prop_sum_qs_cpu,
              prop_sum_qs_mem,
              prop_cfg_version,
          prop_cfg_apiversion,
          prop_cfg_prodLine,
          prop_cfg_fsv,
          prop_rt_bootTime,
              prop_datastore,
              prop_network,
              prop_triggered_alarm_state,
              prop_rt_powerState,
                       prop_permission,
              prop_cfg_strgdev,
          prop_cfg_net_portgroup,
          prop_cfg_net_pnic,
          prop_vsan_int_sys,
          prop_vsan_config
                    } );

         // The two health paths are appended after the main list. They are requested the same way
         // as the others.
         pathset.Add( prop_cfgmgr_health );
         pathset.Add( prop_cfgmgr_health_runtime );

         spec.pathSet = pathset.ToArray();

         return spec;
      }

      #region Properties

      public string Name
      {
         get => m_Name;
      }

      /// <summary>
      /// Returns an empty string, never null, when there is no vSAN config, no cluster info or a
      /// blank node uuid.
      /// </summary>
      public string VsanNodeUuid
      {
         get
         {
            if ( m_VsanConfig?.clusterInfo != null && !string.IsNullOrEmpty( m_VsanConfig.clusterInfo.nodeUuid ) )
               return m_VsanConfig.clusterInfo.nodeUuid;

            return string.Empty;
         }
      }

      public bool IsVsanEnabled
      {
         // False when the vSAN config has not been reported.
         get => m_VsanConfig?.enabled ?? false;
      }

      public ManagedObjectReference VsanInternalSystem
      {
         get => m_VsanInternalSystem;
      }

      public string ProductLineId
      {
         get => m_ProductLineId;
      }

      public HsPowerStates PowerState
      {
         get => m_PowerState;
      }

      public HsConnectionStates ConnectionState
      {
         get => m_ConnectionState;
      }

      /// <summary>
      /// The internal setter changes only Parent. OriginalParent keeps the reported value until the
      /// next parent update.
      /// </summary>
      public IMoRef Parent
      {
         get => m_Parent;
         internal set => m_Parent = value;
      }

      public IMoRef OriginalParent
      {
         get => m_OriginalParent;
      }

      public int MemoryUsage
      {
         get => m_MemUsage;
      }

      public int CpuUsage
      {
         get => m_CpuUsage;
      }

      public bool IsMaintenanceMode
      {
         get => m_IsMaintenanceMode;
      }

      public bool IsVmotionEnabled
      {
         get => m_IsVmotionEnabled;
      }

      public DateTime BootTime
      {
         // Returns DateTime.MinValue when boot time is unknown. Otherwise the value has been
         // normalised to UTC.
         get => m_BootTime ?? DateTime.MinValue;
      }

      public int HbaCount
      {
         get => m_HbaCount;
      }

      public int NicCount
      {
         get => m_NicCount;
      }

      public long MemorySize
      {
         get => m_MemSize;
      }

      public string CpuModel
      {
         get => m_CpuModel;
      }

      /// <summary>
      /// The stored short is widened to int. The same applies to CpuCoresCount.
      /// </summary>
      public int CpuPackagesCount
      {
         get => m_CpuPackagesCount;
      }

      public int CpuCoresCount
      {
         get => m_CpuCoresCount;
      }

      public int CpuMhz
      {
         get => m_CpuMhz;
      }

      public string Vendor
      {
         get => m_Vendor;
      }

      public string Model
      {
         get => m_Model;
      }

      public string Version
      {
         get => m_Version;
      }

      public string ApiVersion
      {
         get => m_ApiVersion;
      }

      public ManagedObjectReference HealthStatusSystem
      {
         get => m_HealthStatusSystem;
      }

      /// <summary>
      /// Write-only. A non-null value makes GetSensors report CIM health instead of runtime health,
      /// and setting null switches back.
      /// </summary>
      public HealthSystemRuntime CimHealth
      {
         set => m_CimHealth = value;
      }

      /// <summary>
      /// Adds hardware status elements first, as Processors, Memory and Storage, then numeric
      /// sensors. A sensor already in the list with the same type and case-sensitive name is not
      /// added again, so earlier entries win.
      /// </summary>
      private void sensorsToList( List<IHsHardwareSensor> i_List, HealthSystemRuntime i_Health )
      {
         if ( i_Health == null )
            return;

         //just an extra check
         if ( i_Health.hardwareStatusInfo != null )
         {

            appendHdwElementInfo( i_List, i_Health.hardwareStatusInfo.cpuStatusInfo, "Processors" );
            appendHdwElementInfo( i_List, i_Health.hardwareStatusInfo.memoryStatusInfo, "Memory" );
            appendHdwElementInfo( i_List, i_Health.hardwareStatusInfo.storageStatusInfo, "Storage" );
         }
         HostSystemHealthInfo sysInfo = i_Health.systemHealthInfo;
         // Numeric sensors come only from system health info. The hardware status block above may
         // be null independently of it.
         if ( sysInfo?.numericSensorInfo != null )
         {
            foreach ( HostNumericSensorInfo numeric in i_Health.systemHealthInfo.numericSensorInfo )
            {
                      var newSensor = new HardwareSensor(numeric);
               bool exists = i_List.FindIndex( ( IHsHardwareSensor sensor ) =>
                                               {
                                                  return sensor.SensorType == newSensor.SensorType && string.Compare( sensor.Name, newSensor.Name, false ) == 0;
                                               } ) != -1;
               // Names of CPU cache levels are filtered out. For example, "CPU 1 Level-2 Cache"
               // matches the first pattern, "SOCKET 1 Level-2 Cache" the second and "Socket #1
               // Level-2 Cache" the third.
               var regExpr = new Regex( "CPU *\\d+ Level", RegexOptions.IgnoreCase );
               bool isCache = regExpr.Matches( newSensor.Name ).Count > 0;
               if ( !isCache )
               {
                  regExpr = new Regex( "SOCKET *\\d+ Level-*\\d+ Cache", RegexOptions.IgnoreCase );
                  isCache = regExpr.Matches( newSensor.Name ).Count > 0;
                  if ( !isCache )
                  {
                     regExpr = new Regex( "SOCKET #*\\d+ Level-*\\d+ Cache", RegexOptions.IgnoreCase );
                     isCache = regExpr.Matches( newSensor.Name ).Count > 0;
                  }
               }

               if ( !exists && !isCache )
                  i_List.Add( newSensor );
            }
         }
      }

      /// <summary>
      /// Builds a new array on every call from whichever health source is active. A null source
      /// gives an empty array.
      /// </summary>
      public IHsHardwareSensor[] GetSensors()
      {
         var list = new List<IHsHardwareSensor>();

         if ( m_CimHealth != null )
            sensorsToList( list, m_CimHealth );
         else
            sensorsToList( list, m_Health );

         return list.ToArray();
      }

      /// <summary>
      /// Recomputes on every access through GetSensors. No result is cached.
      /// </summary>
      public IHsHardwareSensor[] SensorsProp
      {
         get => GetSensors();
      }

      public IHsVmfsMountInfo[] VmfsMountInfoProp
      {
         get => GetVmfsMountInfo();
      }
        #endregion

      /// <summary>
      /// Sets the availability flag read by IsAvailableHost. Property updates never change it.
      /// </summary>
      public void SetAvailableStatus(bool available)
      {
                m_Available = available;
      }

      public bool IsAvailableHost()
      {
                return m_Available;
      }
        /// <summary>
        /// Adds one sensor per hardware element, using its status key as the state. Duplicates by
        /// type and case-sensitive name are skipped, and a null element array adds nothing.
        /// </summary>
        protected void appendHdwElementInfo( List<IHsHardwareSensor> io_Sensors, HostHardwareElementInfo[] i_Elements, String i_Type )
      {
         if ( i_Elements == null )
            return;

         foreach ( HostHardwareElementInfo hdwInfo in i_Elements )
         {
                   var newSensor = new HardwareSensor(i_Type, hdwInfo.name, hdwInfo.status.key);
            if ( io_Sensors.FindIndex( ( IHsHardwareSensor sensor ) =>
                                       {
                                          return sensor.SensorType == newSensor.SensorType && string.Compare( sensor.Name, newSensor.Name, false ) == 0;
                                       } ) == -1 )
            {
               io_Sensors.Add( newSensor );
            }
         }
      }

      /// <summary>
      /// Null until a file system volume property has been processed. Afterwards it returns the
      /// cached array itself.
      /// </summary>
      public IHsVmfsMountInfo[] GetVmfsMountInfo()
      {
         return m_HostVmfsMountInfo;
      }

      /// <inheritdoc />
      public string Uuid
      {
         get => m_Uuid;
      }

      /// <inheritdoc />
      public string MapSAdpaterInstanceName( string i_Name )
      {
         if ( string.IsNullOrEmpty( i_Name ) )
            return string.Empty;

         string cachedResult;
         if ( m_StorageAdapterNameMap.TryGetValue( i_Name, out cachedResult ) )
            return cachedResult;

         if ( m_StoragePathNames != null )
         {
            StoragePathName pathName = m_StoragePathNames.FirstOrDefault( x => x.IsMyDeviceName( i_Name ) );

            if ( pathName != null )
            {
               // A path record matches when IsMyDeviceName accepts the name. The result combines
               // its runtime path with the LUN display name.
               cachedResult = StoragePathName.ToCylenoInstanceName( pathName.Runtime, pathName.LunDisplay );
            }
         }

         if ( string.IsNullOrEmpty( cachedResult ) &&
              m_OnePathLuns != null )
         {
            // The suffix match ignores case, so a name ending in a single-path LUN's canonical
            // name maps to that LUN's only runtime path.
            OnePathLun lun = m_OnePathLuns.FirstOrDefault( x => i_Name.EndsWith( x.CanonicalName, StringComparison.OrdinalIgnoreCase ) );
            if ( lun != null )
               cachedResult = StoragePathName.ToCylenoInstanceName( lun.RuntimePathName, lun.DisplayName );
         }

         if ( string.IsNullOrEmpty( cachedResult ) &&
              m_ScsiAdapters != null )
         {
            var adapter = m_ScsiAdapters.FirstOrDefault( x => i_Name.StartsWith( x.ScsiName, StringComparison.OrdinalIgnoreCase ) );

            if ( adapter != null )
            {
               // Replaces the iSCSI name prefix with the adapter device. For example, ScsiName
               // "iqnA" and device "vmhba33" turn "iqnA:C0:T1:L2" into "vmhba33:C0:T1:L2".
               cachedResult = adapter.VmhbaDeviceName + i_Name[adapter.ScsiName.Length..];
            }
         }

         // If all else fails, we're hoping it's a proper adapter name
         if ( string.IsNullOrEmpty( cachedResult ) )
         {
            int indexOf = i_Name.IndexOf( "vmhba", StringComparison.OrdinalIgnoreCase );
            if ( indexOf >= 0 )
            {
               // Keeps the text from the first "vmhba", ignoring case. For example,
               // "x_vmhba2:C0:T0:L1" gives "vmhba2:C0:T0:L1".
               cachedResult = i_Name[indexOf..];
            }
         }

         if ( !string.IsNullOrEmpty( cachedResult ) )
         {
            // TryAdd keeps any value already cached under this name and returns the value computed
            // here.
            m_StorageAdapterNameMap.TryAdd( i_Name, cachedResult );
            return cachedResult;
         }

         return i_Name;
      }

      /// <inheritdoc />
      public string MapDatastoreInstanceName( string i_Name )
      {
         if ( string.IsNullOrEmpty( i_Name ) )
            return string.Empty;

         string mappedName;
         if ( !m_DatastoreNameMap.TryGetValue( i_Name, out mappedName ) )
         {
            // replace in case the passed in name is mo uuid
            var vvolName = "vvol:" + i_Name.Replace( "-", string.Empty );
            if ( !m_DatastoreNameMap.TryGetValue( vvolName, out mappedName ) )
               mappedName = i_Name;
         }

         return mappedName;
      }

      /// <inheritdoc/>
      public string MapDiskName( string i_Name )
      {
         if ( string.IsNullOrEmpty( i_Name ) )
            return string.Empty;

         string mappedName;
         if ( !m_DiskNameMap.TryGetValue( i_Name, out mappedName ) )
            mappedName = i_Name;

         return mappedName;
      }

      /// <summary>
      /// Never null: it starts empty and a reported null list becomes empty.
      /// </summary>
      public IMoRef[] Datastores => m_Datastores;

      public IMoRef[] Networks => m_Networks;

      /// <summary>
      /// A LUN reachable by exactly one path, with that path's runtime name, used for suffix
      /// matches in MapSAdpaterInstanceName.
      /// </summary>
      private class OnePathLun
      {
         public readonly string CanonicalName;
         public readonly string RuntimePathName;
         public readonly string DisplayName;

         public OnePathLun( string i_CanonicalName, string i_RuntimePathName, string i_DisplayName )
         {
            CanonicalName = i_CanonicalName;
            RuntimePathName = i_RuntimePathName;
            DisplayName = i_DisplayName;
         }
      }

      /// <summary>
      /// Pairs an iSCSI adapter's iSCSI name with its adapter device name, for prefix rewriting.
      /// </summary>
      private class ScsiAdapter
      {
         public readonly string ScsiName;
         public readonly string VmhbaDeviceName;

         public ScsiAdapter( string i_ScsiName, string i_VmhbaDeviceName )
         {
            ScsiName = i_ScsiName;
            VmhbaDeviceName = i_VmhbaDeviceName;
         }
      }

      /// <summary>
      /// One fully resolved storage path: its name, runtime path name, host bus adapter, stripped
      /// target key and LUN names.
      /// </summary>
      private class StoragePathName
      {
         public readonly string PathName;
         public readonly string Runtime;
         public readonly HostHostBusAdapter Hba;
         public readonly string Target;
         public readonly string LunCanonical;
         public readonly string LunDisplay;

         public StoragePathName( string i_PathName, string i_Runtime, HostHostBusAdapter i_Hba, string i_Target, string i_LunCanonical, string i_LunDisplay )
         {
            PathName = i_PathName;
            Runtime = i_Runtime;
            Hba = i_Hba;
            Target = i_Target;
            LunCanonical = i_LunCanonical;
            LunDisplay = i_LunDisplay;
         }

         /// <summary>
         /// Accepts a device name that contains Target, with LunCanonical at or after it. The name
         /// also needs either the adapter's iSCSI name or device before Target, or the text before
         /// Target contained in PathName. For example, "vmhba1-T1-naa.X" with Target "T1" gives
         /// pos1 7 and pos2 10, and "vmhba1" at 0 matches.
         /// </summary>
         public bool IsMyDeviceName( string i_DeviceName )
         {
            var pos1 = i_DeviceName.IndexOf( Target, StringComparison.OrdinalIgnoreCase );
            if ( pos1 < 0 )
               return false;

            var pos2 = i_DeviceName.IndexOf( LunCanonical, StringComparison.OrdinalIgnoreCase );
            if ( pos2 < 0 || pos2 < pos1 )
               return false;

            string wwnTarget;
            // iSCSI adapters are identified by their iSCSI name, and all others by their adapter
            // device.
            if (Hba is HostInternetScsiHba scsiHba)
            {
               wwnTarget = scsiHba.iScsiName;
            }
            else
            {
               wwnTarget = Hba.device;
            }
            if (!string.IsNullOrEmpty(wwnTarget))
            {
               int pos3 = i_DeviceName.IndexOf(wwnTarget, StringComparison.OrdinalIgnoreCase);
               if (pos3 >= 0 && pos3 < pos1)
                  return true;
            }

            // When Target is at the very start, the prefix is empty and Contains returns true, so
            // the path matches.
            var myPrefix = i_DeviceName[..pos1];
            if ( PathName.Contains( myPrefix ) )
               return true;

            return false;
         }

         /// <summary>
         /// Joins a runtime path and the LUN display name cut at its first " (". For example,
         /// "vmhba1:C0:T2:L5" and "Disk A (naa.X)" give "vmhba1:C0:T2:L5 (Disk A)".
         /// </summary>
         public static string ToCylenoInstanceName( string i_Runtime, string i_LunDisplay )
         {
            int leftBracketPos = i_LunDisplay.IndexOf( " (" );
            i_LunDisplay = ( leftBracketPos < 0 ) ? i_LunDisplay : i_LunDisplay[..leftBracketPos];

            return i_Runtime + " (" + i_LunDisplay + ")";
         }
      }

      /// <summary>
      /// Read-only record of one VMFS extent: partition disk name, volume name and volume uuid.
      /// </summary>
      protected class HostVmfsMountInfo : IHsVmfsMountInfo
      {
         protected string m_PartitionName;
         protected string m_VolumeName;
         protected string m_VolumeUuid;

         public HostVmfsMountInfo( string i_PartitionName, string i_VolumeName, string i_VolumeUuid )
         {
            m_PartitionName = i_PartitionName;
            m_VolumeName = i_VolumeName;
            m_VolumeUuid = i_VolumeUuid;
         }

         public string PartitionName
         {
            get => m_PartitionName;
         }

         public string VolumeName
         {
            get => m_VolumeName;
         }

         public string VolumeUuid
         {
            get => m_VolumeUuid;
         }
      }

          /// <summary>
          /// A triggered sensor group name with its state, either red or yellow as set by
          /// updateAlarmState.
          /// </summary>
          protected class HsTriggeredSensorGroup : IHsTriggeredSensorGroup
      {
         public HsTriggeredSensorGroup()
         {
         }

         public HsTriggeredSensorGroup( string i_Name, VwSensorState status )
         {
            Name = i_Name;
            State = status;
         }

         public string Name { get; set; }

         /// <summary>
         /// The interface sees the state as its integer enum value.
         /// </summary>
         int IHsTriggeredSensorGroup.State => (int)State;

              public VwSensorState State { get; set; }
      }

      /// <summary>
      /// A port group identified by its key, belonging to this host.
      /// </summary>
      protected class HsPortGroup : IHsPortgroup
      {
         private const string keyPrefix = "key-vim.host.PortGroup-";

         public HsPortGroup( HostSystem i_Parent, string i_Key )
         {
            Key = i_Key;
            // The name is the key without the fixed port group prefix, for example
            // "key-vim.host.PortGroup-VM Network" gives "VM Network". A null key or one without
            // the prefix gives an empty name.
            Name = ( Key != null && Key.StartsWith( keyPrefix ) ) ? Key[keyPrefix.Length..] : string.Empty;
            Esx = i_Parent;
         }

         public string Key
         {
            get;
         }

         public string Name
         {
            get;
         }

         public IMoRef Esx
         {
            get;
         }
      }

      /// <summary>
      /// A physical NIC with its key and device name.
      /// </summary>
      protected class HsPnic : IHsPnic
      {
         public HsPnic( PhysicalNic source )
         {
            Key = source.key;
            Name = source.device;
            // A NIC with no reported link speed is treated as down.
            IsDown = ( source.linkSpeed == null );
         }

         public string Key
         {
            get;
         }

         public string Name
         {
            get;
         }

         public bool IsDown
         {
            get;
         }
      }
   }
}
