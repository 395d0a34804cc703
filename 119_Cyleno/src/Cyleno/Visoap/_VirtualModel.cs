/*
 * Wraps property content retrieved for virtual machines and virtual apps into read-only objects
 * for the performance helper interfaces. Each constructor reads its values from an
 * ObjectContentAccessor once and maps the server enums onto local enums, so later reads are plain
 * field access. Static members build the list of property paths to request, merging MoRef's names
 * with the class's own. For virtual machines they also add custom-field and storage layout paths,
 * depending on the API version. The path constants in these lists are the same names the
 * constructors look up.
 */
using System;  
using System.Collections.Generic;  
using Evteto.Calderex.Vim;
using Utilities;

namespace Cyleno.Visoap
{
   /// <summary>
   /// Snapshot of one virtual machine's properties; the values are read in the constructor and are
   /// not refreshed afterwards.
   /// </summary>
   public class VirtualMachine: MoRef, _PerfHelperAPI.IVirtualMachine, _PerfHelperAPI.IMoRef
   {
      #region Constants
      /// <summary>
      /// Managed object type name used in property specs and matched by IsThisType.
      /// </summary>
      public const String Type = "VirtualMachine";
      // resource pool
      internal const String prop_resourcePool = "resourcePool";
      //virtual app
      public const String prop_parentVApp = "parentVApp";
      // runtime state
      internal const String prop_rt_connState = "runtime.connectionState";
      internal const String prop_rt_powerState = "runtime.powerState";
      // vm file path
      internal const String prop_cfg_datastoreUrl = "config.datastoreUrl";
      internal const String prop_sum_cfg_vmPath = "summary.config.vmPathName";
      internal const String prop_cfg_guestName = "config.guestFullName";
      // hardware config props
      internal const String prop_sum_cfg_numCpu = "summary.config.numCpu";
      internal const String prop_sum_cfg_MemSize = "summary.config.memorySizeMB";
      // vm tools
      internal const String prop_sum_gst_tools = "summary.guest.toolsStatus";
      // IP
      internal const String prop_gst_ip = "guest.ipAddress";
      internal const String prop_gst_hostName = "guest.hostName";
      // annotation
      internal const String prop_sum_cfg_ann = "summary.config.annotation";
      // host
      internal const String prop_rt_host = "runtime.host";
      // boot time
      internal const String prop_rt_bootTime = "runtime.bootTime";
      // Get custom fields
      internal const String prop_availableField = "availableField";
      /// <summary>
      /// The custom field paths are not part of VIPropertyNames; they are requested only through
      /// GetVIPropertyNames for 2.5-compatible APIs.
      /// </summary>
      internal const String prop_value = "value";
      // uuid
      internal const String prop_sum_cfg_uuid = "summary.config.uuid";

      // other properties prefetching
      // Properties from MoRef class are not included

      internal const String prop_config = "config";
      /// <summary>
      /// Together with prop_config above, these whole-object paths are listed in
      /// UniquePropertyNames for prefetching; the constructor reads none of them directly.
      /// </summary>
      internal const String prop_summary = "summary";
      internal const String prop_guest = "guest";
      internal const String prop_network = "network";
      internal const String prop_layout = "layout";
      internal const String prop_capability = "capability";
      internal const String prop_snapshot = "snapshot";
      internal const String prop_runtime = "runtime";
      internal const String prop_datastore = "datastore";
      //Thin provision vm properties
      internal const String prop_layoutEx = "layoutEx";
      /// <summary>
      /// Together with prop_layoutEx, this path is requested only for 4.0-compatible APIs, through
      /// GetVIPropertyNames.
      /// </summary>
      internal const String prop_storage = "storage";
      
      #endregion

      #region Fields
      // internal fields
      protected VirtualMachineConfigInfoDatastoreUrlPair[] m_Datastores;
      protected String m_VmxPath;
      protected _PerfHelperAPI.VmConnectionState m_ConnectionState;
      protected DateTime? m_BootTime;
      protected _PerfHelperAPI.VmPowerState m_PowerState;
      protected String m_GuestName;
      protected ManagedObjectReference m_Host;
      protected String m_GuestHostName;
      protected String m_IpAddress;
      protected _PerfHelperAPI.VmToolsStatus m_ToolsStatus;
      protected int m_CpuCount;
      protected int m_MemSizeMB;
      protected String m_Annotation;
      protected String m_Uuid;
      protected _PerfHelperAPI.IMoRef m_ResourcePool;
      protected String m_Name;

      protected CustomFieldDef[] m_AvailableField;
      protected CustomFieldValue[] m_Value;
      protected _PerfHelperAPI.IVmCustomField[] m_CustomField;

      // private data members
      private ObjectContentAccessor m_Content;
      #endregion


      #region Contructor
      // factory creation from CSoapConnection
      internal VirtualMachine( ObjectContentAccessor i_Content )
            : base( i_Content )
      {
         // The accessor is kept after construction, but every value below is copied into a field
         // at this point.
         m_Content = i_Content;
         m_Name = m_Content.Find<String>( prop_name );
         m_BootTime = m_Content.Find<DateTime?>( prop_rt_bootTime );

         // The resource pool reference is wrapped in a MoRef only when present; otherwise
         // ResourcePool stays null.
         var l_ResourcePool = m_Content.Find<ManagedObjectReference>( prop_resourcePool );
         if( l_ResourcePool != null )
         {
            m_ResourcePool = new MoRef( l_ResourcePool );
         }
      
         // Runtime Power
         switch( m_Content.Find<VirtualMachinePowerState>( prop_rt_powerState ) )
         {
            // Maps the caldeRex power state onto the local enum. Any value not listed here,
            // including a missing property, becomes Unknown.
            case VirtualMachinePowerState.poweredOff:
               m_PowerState = _PerfHelperAPI.VmPowerState.PoweredOff;
               break;
            case VirtualMachinePowerState.poweredOn:
               m_PowerState = _PerfHelperAPI.VmPowerState.PoweredOn;
               break;
            case VirtualMachinePowerState.suspended:
               m_PowerState = _PerfHelperAPI.VmPowerState.Suspended;
               break;
            default:
               m_PowerState = _PerfHelperAPI.VmPowerState.Unknown;
               break;
         }
         //Runtime connection State
         switch( m_Content.Find<VirtualMachineConnectionState>( prop_rt_connState ) )
         {
            // Same pattern as the power state: each listed connection state maps to its local
            // value, and anything else maps to Unknown.
            case VirtualMachineConnectionState.connected:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Connected;
               break;
            case VirtualMachineConnectionState.disconnected:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Disconnected;
               break;
            case VirtualMachineConnectionState.inaccessible:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Inaccessible;
               break;
            case VirtualMachineConnectionState.invalid:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Invalid;
               break;
            case VirtualMachineConnectionState.orphaned:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Orphaned;
               break;
            default:
               m_ConnectionState = _PerfHelperAPI.VmConnectionState.Unknown;
               break;
         }
         //Tools State
         switch( m_Content.Find<VirtualMachineToolsStatus>( prop_sum_gst_tools ) )
         {
            // Tools status uses the same mapping, with any unlisted status becoming Unknown.
            case VirtualMachineToolsStatus.toolsNotInstalled:
               m_ToolsStatus = _PerfHelperAPI.VmToolsStatus.NotInstalled;
               break;
            case VirtualMachineToolsStatus.toolsNotRunning:
               m_ToolsStatus = _PerfHelperAPI.VmToolsStatus.NotRunning;
               break;
            case VirtualMachineToolsStatus.toolsOk:
               m_ToolsStatus = _PerfHelperAPI.VmToolsStatus.Ok;
               break;
            case VirtualMachineToolsStatus.toolsOld:
               m_ToolsStatus = _PerfHelperAPI.VmToolsStatus.Old;
               break;
            default:
               m_ToolsStatus = _PerfHelperAPI.VmToolsStatus.Unknown;
               break;
         }

         // rest of properties
         m_Datastores = m_Content.Find<VirtualMachineConfigInfoDatastoreUrlPair[]>( prop_cfg_datastoreUrl );
         m_VmxPath = m_Content.Find<String>( prop_sum_cfg_vmPath );
         m_GuestName = m_Content.Find<String>( prop_cfg_guestName );
         m_CpuCount = m_Content.Find<int>( prop_sum_cfg_numCpu );
         m_MemSizeMB = m_Content.Find<int>( prop_sum_cfg_MemSize );
         m_Annotation = m_Content.Find<String>( prop_sum_cfg_ann );
         m_IpAddress = m_Content.Find<String>( prop_gst_ip );
         m_GuestHostName = m_Content.Find<String>( prop_gst_hostName );
         m_Host = m_Content.Find<ManagedObjectReference>( prop_rt_host );
         m_Uuid = m_Content.Find<String>( prop_sum_cfg_uuid );

         // Custom fields
         m_AvailableField = m_Content.Find<CustomFieldDef[]>( prop_availableField );
         // GetCustomFields needs both custom field arrays and returns null if either one is
         // missing.
         m_Value = m_Content.Find<CustomFieldValue[]>( prop_value );
      }
      #endregion

      #region Properties
      /// <summary>
      /// Builds a property spec for this type with an explicit path list from VIPropertyNames; it
      /// leaves out the version-dependent paths that GetVIPropertyNames adds.
      /// </summary>
      public static PropertySpec CreatePropertySpec()
      {
         var l_Vim25Prop = new PropertySpec();

         l_Vim25Prop.type = Type;
         l_Vim25Prop.all = false; // will not work if set to true
         l_Vim25Prop.allSpecified = true;
         l_Vim25Prop.pathSet = VIPropertyNames;
         
         return l_Vim25Prop;
      }


      /// <summary>
      /// Returns a new array on each call. The first group holds single-value paths, most of which
      /// the constructor reads; the second holds whole objects to prefetch.
      /// </summary>
      protected static String[] UniquePropertyNames
      {
         get
         {
            return  new String[] 
               { 
                  // these are mandatory entries, must always be present
                  prop_name,
                  prop_resourcePool,
                  prop_parentVApp,
                  prop_rt_connState,
                  prop_rt_powerState,
                  prop_cfg_datastoreUrl,
                  prop_sum_cfg_vmPath,
                  prop_cfg_guestName,
                  prop_sum_cfg_numCpu,
                  prop_sum_cfg_MemSize,
                  prop_sum_gst_tools,
                  prop_gst_ip,
                  prop_gst_hostName,
                  prop_sum_cfg_ann,
                  prop_rt_host,
                  prop_rt_bootTime,
                  prop_sum_cfg_uuid,

                  // ordered list of entries to prefetch
                  prop_config,
                  prop_summary,
                  prop_guest,
                  prop_network,
                  prop_layout,
                  prop_capability,
                  prop_snapshot,
                  prop_runtime,
                  prop_datastore,
               };
         }
      }

      /// Gets the array of MorFEF properties identifying this class.
      public static PropertySpec PropertySpec
      {
         get
         {
            // Uses the same path list as CreatePropertySpec, built through MoRef's helper.
            return MoRef.CreatePropertySpec( Type, VIPropertyNames );
         }
      }

      /// <summary>
      /// Chooses paths by API version. Below 2.5 it returns just VIPropertyNames. From 2.5 it puts
      /// the custom-field paths first, and from 4.0 it also adds layoutEx and storage, with the
      /// common names merged after them. Example: a 4.0 version yields availableField, value,
      /// layoutEx, storage, then VIPropertyNames.
      /// </summary>
      public static String[] GetVIPropertyNames( CApiVersion version )
      {
         if( !version.Is25Compatible() )
            return VIPropertyNames;

         var l_PropertyNames = new List<string>( new String[] { prop_availableField, prop_value } );

         if( version.Is40Compatible() )
         {
            l_PropertyNames.Add( prop_layoutEx );
            l_PropertyNames.Add( prop_storage );
         }
         return l_PropertyNames.ToArray().ConcatenateArraysWithDeduplication( VIPropertyNames );
      }

      /// Gets the array of MorFEF properties identifying this class.
      public static String[] VIPropertyNames
      {
         get
         {
            // MoRef's base names come first, then this class's names, merged through
            // ConcatenateArraysWithDeduplication.
            return MoRef.UniquePropertyNames.ConcatenateArraysWithDeduplication( UniquePropertyNames);
         }
      }
      #endregion

      #region Helper Methods
      /// Checks if returned is from this item type.
      public static bool IsThisType( String moRefType )
      {
         // Exact, case-sensitive comparison with "VirtualMachine".
         return Type == moRefType;
      }
      #endregion

      #region IVirtualMachine implementation
      public String Name
      {
         get
         {
            return m_Name;
         }
      }
      public VirtualMachineConfigInfoDatastoreUrlPair[] Datastores
      {
         get
         {
            return m_Datastores;
         }
      }
      public String RawVmxPath
      {
         get
         {
            return m_VmxPath;
         }
      }
      public _PerfHelperAPI.VmConnectionState ConnectionState
      {
         get
         {
            return m_ConnectionState;
         }
      }
      public DateTime BootTime
      {
         get
         {
            // A missing boot time is reported as DateTime.MinValue, so callers should treat that
            // value as unknown.
            return m_BootTime ?? DateTime.MinValue;
         }
      }
      public _PerfHelperAPI.VmPowerState PowerState
      {
         get
         {
            return m_PowerState;
         }
      }
      public String GuestOsName
      {
         get
         {
            return m_GuestName;
         }
      }
      public ManagedObjectReference Host
      {
         get
         {
            return m_Host;
         }
      }
      public String GuestHostName
      {
         get
         {
            return m_GuestHostName;
         }
      }
      public String IpAddress
      {
         get
         {
            return m_IpAddress;
         }
      }
      public _PerfHelperAPI.VmToolsStatus ToolsStatus
      {
         get
         {
            return m_ToolsStatus;
         }
      }
      public int CpuCount
      {
         get
         {
            return m_CpuCount;
         }
      }
      public int MemorySizeMb
      {
         get
         {
            return m_MemSizeMB;
         }
      }
      public String Annotation
      {
         get
         {
            return m_Annotation;
         }
      }
      /// <summary>
      /// Turns a datastore path such as "[ds1] vm1/vm1.vmx" into a URL-based path. With a pair
      /// named ds1 whose url is "/vmfs/volumes/abc", the bracketed name "ds1" is found and a slash
      /// is appended to the url. The bracketed part is then removed and the rest trimmed, giving
      /// "/vmfs/volumes/abc/vm1/vm1.vmx". A missing bracket, datastore list or matching name
      /// returns the raw path unchanged.
      /// </summary>
      public String FormatVmxPath()
      {
         // in case of problems just use the original path
         if( m_Datastores == null || String.IsNullOrEmpty( m_VmxPath ) )
            return m_VmxPath ?? String.Empty;
         String l_Result = m_VmxPath;
         
         // get the datastore name
         int l_StartIdx = l_Result.IndexOf( '[' );
         if( l_StartIdx < 0 )
            return m_VmxPath;

         // The search for ']' starts after '[', so a stray ']' before it is not used.
         int l_EndIdx = l_Result.IndexOf( ']', l_StartIdx + 1 );
         if( l_EndIdx < 0 )
            return m_VmxPath;
         
         String l_DatastoreName = l_Result.Substring( l_StartIdx + 1, l_EndIdx - l_StartIdx - 1 );
         
         // Finds datastore format the path
         String l_ActualPath = null;
         // The loop has no break, so when several pairs share the name the last one's url wins;
         // name matching is case-sensitive.
         foreach( var l_Datastore in m_Datastores )
         {
            if( l_Datastore.name == l_DatastoreName )
            {
               l_ActualPath = l_Datastore.url;
            }
         }

         // if no path found just return raw data
         if( l_ActualPath == null )
         {
            return m_VmxPath;
         }
         
         // Makes sure there's a directory finishing point
         if( !l_ActualPath.EndsWith( "/" ) )
         {
            l_ActualPath += "/";
         }
         
         // Cleans the raw path and concatenate folder path and file path
         l_Result = l_Result.Replace( "[" + l_DatastoreName + "]", "" ).Trim();
         l_Result = l_ActualPath + l_Result;

         return l_Result;
      }
      /// <summary>
      /// Returns VMs CustomFields; empty array is returned when VM has no custom fields;
      /// </summary>
      /// <returns></returns>
      public _PerfHelperAPI.IVmCustomField[] GetCustomFields()
      {
         // Returns null, not an empty array, when either the field definitions or the values are
         // missing. An empty array comes back only when both exist but no value qualifies.
         if( m_AvailableField == null || m_Value == null )
            return null;
         
         // Maps each field key to its name; Dictionary.Add throws if two definitions share a key.
         Dictionary<int, String> l_FieldToName = new Dictionary<int, String>( m_AvailableField.Length );
         foreach( var l_Field in m_AvailableField )
         {
            l_FieldToName.Add( l_Field.key, l_Field.name );
         }

         List<_PerfHelperAPI.IVmCustomField> l_Values = new List<_PerfHelperAPI.IVmCustomField>( m_Value.Length );
         foreach( var l_Val in m_Value )
         {
            String l_StoreName;
            // Only string values whose key has a definition are kept; other value types and
            // unknown keys are dropped.
            if (l_Val is CustomFieldStringValue && l_FieldToName.TryGetValue(l_Val.key, out l_StoreName) )
            {
               var l_StrValue = (CustomFieldStringValue)l_Val;
               l_Values.Add( new CustomField( l_StoreName, l_StrValue.value ) );
            }

         }
         // The array is rebuilt on every call and also stored in m_CustomField.
         return( m_CustomField = l_Values.ToArray() );
      }
      public String Uuid
      {
         get
         {
            return m_Uuid;
         }
      }

      public _PerfHelperAPI.IMoRef ResourcePool
      {
         get
         {
            return m_ResourcePool;
         }
      }

      #endregion

      #region IVMCustomField implemetnation
      /// <summary>
      /// Immutable name/value pair returned by GetCustomFields.
      /// </summary>
      protected class CustomField: _PerfHelperAPI.IVmCustomField
      {
         #region Fields
         protected String m_Name;
         protected String m_Value;
         #endregion

         #region Constructor
         public CustomField( String i_Name, String i_Value )
         {
            m_Name = i_Name;
            m_Value = i_Value;
         }
         #endregion

         #region IVMCustomField implemetnation
         public String Name
         {
            get
            {
               return m_Name;
            }
         }
         public String Value
         {
            get
            {
               return m_Value;
            }
         }
         #endregion
      }
      #endregion
   }

   /// <summary>
   /// Snapshot of a virtual app: its name, CPU and memory usage, its summary, and a power state
   /// derived from the summary's vApp state.
   /// </summary>
   public class VirtualApp : MoRef, _PerfHelperAPI.IVirtualApp
   {
      internal const string type_name = "VirtualApp";

      internal const string prop_rt_cpu_usage = "runtime.cpu";
      internal const string prop_rt_mem_usage = "runtime.memory";
      internal const string prop_sum = "summary";
      internal const string prop_config = "vAppConfig";

      public const string prop_parentFolder = "parentFolder";
      public const string prop_parentVApp = "parentVApp";

      protected string m_Name;
      protected ResourceRoolResourceUsage m_CpuUsage;
      protected ResourceRoolResourceUsage m_MemoryUsage;
      protected VirtualAppSummary m_Summary;
      protected _PerfHelperAPI.VaPowerState m_PowerState;

      internal VirtualApp( ObjectContentAccessor i_Content )
          : base( i_Content )
      {
         m_Name = i_Content.Find<string>( prop_name );
         // Usage values are wrapped in ResourceRoolResourceUsage objects so they can be returned
         // as IRpResourceUsage.
         m_CpuUsage = new ResourceRoolResourceUsage( i_Content.Find<ResourcePoolResourceUsage>( prop_rt_cpu_usage ) );
         m_MemoryUsage = new ResourceRoolResourceUsage( i_Content.Find<ResourcePoolResourceUsage>( prop_rt_mem_usage ) );
         m_Summary = i_Content.Find<VirtualAppSummary>( prop_sum );
         // Maps the vApp state onto the local enum, with unlisted states becoming Unknown. The
         // summary is dereferenced here, so the content must carry the summary property.
         switch( m_Summary.vAppState )
         {
            case VirtualAppVAppState.started:
               m_PowerState = _PerfHelperAPI.VaPowerState.Started;
               break;
            case VirtualAppVAppState.starting:
               m_PowerState = _PerfHelperAPI.VaPowerState.Starting;
               break;
            case VirtualAppVAppState.stopped:
               m_PowerState = _PerfHelperAPI.VaPowerState.Stopped;
               break;
            case VirtualAppVAppState.stopping:
               m_PowerState = _PerfHelperAPI.VaPowerState.Stopping;
               break;
            default:
               m_PowerState = _PerfHelperAPI.VaPowerState.Unknown;
               break;
         }
      }

      /// <summary>
      /// Hides MoRef's version with a spec for the VirtualApp type that uses VIPropertyNames.
      /// </summary>
      public new static PropertySpec CreatePropertySpec()
      {
         return new PropertySpec
         {
            type = type_name,
            all = false,
            allSpecified = true,
            pathSet = VIPropertyNames
         };
      }

      /// <summary>
      /// Returns a new array of this type's own paths on each call.
      /// </summary>
      protected new static string[] UniquePropertyNames
      {
         get
         {
            return new[]{
                prop_rt_cpu_usage,
                prop_rt_mem_usage,
                prop_sum,
                prop_config,
                prop_parentFolder,
                prop_parentVApp
            };
         }
      }

      /// Gets the array of MorFEF properties identifying this class.
      public static PropertySpec PropertySpec
      {
         get
         {
            return MoRef.CreatePropertySpec( type_name, VIPropertyNames );
         }
      }

      /// <summary>
      /// The version is ignored, so every API version gets the same list.
      /// </summary>
      public new static String[] GetVIPropertyNames( CApiVersion version )
      {
         return VIPropertyNames;
      }

      /// Gets the array of MorFEF properties identifying this class.
      public static String[] VIPropertyNames
      {
         get
         {
            // Merges MoRef's names, this type's names and ResourcePool.VIPropertyNames, in that
            // order, so one request also fetches the resource pool paths.
            return MoRef.UniquePropertyNames
                .ConcatenateArraysWithDeduplication( UniquePropertyNames )
                .ConcatenateArraysWithDeduplication( ResourcePool.VIPropertyNames );
         }
      }

      #region Helper Methods
      /// Checks if returned is from this item type.
      public static bool IsThisType( string moRefType )
      {
         return type_name == moRefType;
      }
      #endregion

      public string Name
      {
         get
         {
            return m_Name;
         }
      }

      public _PerfHelperAPI.IRpResourceUsage CpuUsage
      {
         get
         {
            return m_CpuUsage;
         }
      }

      public _PerfHelperAPI.IRpResourceUsage MemoryUsage
      {
         get
         {
            return m_MemoryUsage;
         }
      }

      /// <summary>
      /// The product name, version and vendor are read from the stored summary's product on each
      /// access.
      /// </summary>
      public string ProductName
      {
         get
         {
            return m_Summary.product.name;
         }
      }

      public string ProductVersion
      {
         get
         {
            return m_Summary.product.version;
         }
      }

      public string ProductVendor
      {
         get
         {
            return m_Summary.product.vendor;
         }
      }

      public _PerfHelperAPI.VaPowerState PowerState
      {
         get
         {
            return m_PowerState;
         }
      }
   }
}
