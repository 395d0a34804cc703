/*
 * Represents one Hyper-V virtual machine as a managed object reference and fills its properties
 * from WMI on the host and, for guest data, from inside the guest. UpdateProperties runs a fixed
 * sequence of host-side refreshes that share one WmiCache: VHD discovery, key/value info, settings
 * totals, VHD and snapshot-folder data, replica detection and snapshots. Per-host CPU, memory,
 * integration-service and shielding settings come from the static RetrieveProps, which builds one
 * VmProp per VM id; updateProps later picks the entry whose id matches this VM's Guid.
 * UpdateGuestInfo separately reaches the guest through its DNS name or IP addresses and copies the
 * loaded results into the VSS, disk and boot-time properties.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.HyperV.Inventory;
using Log = MelneRio.DataProvider.HyperV.Log;
using System.Management;
using MelneRio.Enums;
using SelvoVio;

namespace MelneRio.DataProvider.HyperV.Entities
{
   /// <summary>
   /// The moref Value is Guid plus "_" plus the parent host or cluster name when parent-based
   /// references are in use, otherwise the Guid alone; setting ScVmmId replaces it with that id
   /// instead.
   /// </summary>
   internal class HvVirtualMachine : NamedMoRef, IHvVirtualMachine
   {
      public const string MoRefType = "HvVirtualMachine";

      /// <summary>
      /// Timeout passed to every guest WMI query; when the configured setting has no entries (Count
      /// is 0) the queries get TimeSpan.MaxValue instead.
      /// </summary>
      private static TimeSpan m_VmGuestQueryTimeoutSec = MonitorServiceSettings.VmGuestQueryTimeoutSec.Count > 0 ? (TimeSpan)MonitorServiceSettings.VmGuestQueryTimeoutSec : TimeSpan.MaxValue;
      /// <summary>
      /// Gets or sets snapshot files folder
      /// </summary>
      public string SnapshotFolder { get; private set; }

      /// <summary>
      /// Collection of VHDs attached to this VM
      /// </summary>
      internal List<HvVmVhd> VHDs { get; private set; } = new List<HvVmVhd>();

      /// <summary>
      /// Gets or sets collection of guest disks
      /// </summary>
      public IVmGuestDisk[] GuestDisks { get; private set; }

      /// <summary>
      /// Collection of disk locations
      /// </summary>
      public DiskLocation[] DiskLocations { get; private set; }
      
      /// <summary>
      /// Links a guest physical disk number to its SCSI bus and logical unit; each field stays -1
      /// until parsed from Win32_DiskDrive, and entries that fail parsing are never added to the
      /// list.
      /// </summary>
      public class DiskLocation
      {
         public int DiskNumber = -1;
         public int ScsiBus = -1;
         public int ScsiLogicalUnit = -1;
      }
      public string ClusterResName { get; set; } = string.Empty;
      /// <summary>
      /// Minimum age before guest info is reloaded; one hour unless the full constructor replaces
      /// it with the typical or advanced interval from settings.
      /// </summary>
      private TimeSpan m_VmGuestInfoUpdateIntervalSec = new TimeSpan(1, 0, 0);


      #region LIMITS
      /// <summary>
      /// Gets OS version
      /// </summary>
      public Version OsVersion { get; set; }

      /// <summary>
      /// Gets shielded VM state
      /// </summary>
      public bool IsShielded { get; private set; }
      #endregion

      /// <summary>
      /// Per-VM settings gathered host-wide by RetrieveProps and keyed by VmId; each getter fills
      /// only its own fields, so a VM missing from one WMI class keeps the defaults shown here
      /// (TotalDatastoreCommitted -1, counts 0, IsShielded false).
      /// </summary>
      public class VmProp
      {
         public string VmId = string.Empty;
         public string VmName = string.Empty;
         public bool IsDynMemory;
         public int CpuCount;
         public long CpuMhz;
         public int MemorySize;
         public ulong VmAssignedMemory;
         public long TotalDatastoreCommitted = -1;
         public List<IHvVmIntegrationService> IntegrationServices = new List<IHvVmIntegrationService>();
         public int InstalledServicesCount = 0;
         public int LaunchedServicesCount = 0;
         public ulong MemReservation = 0;
         public ulong MemLimit = 0;
         public bool IsShielded = false;
      };

      public bool IsMissing { get; set; }
      
      private string m_ScVmmId = string.Empty;
      private List<string> m_IpAddress = new List<string>();
      /// <summary>
      /// When true, assigning Host or Cluster rewrites Value to Guid_parentName; the parameterless
      /// constructor leaves it true.
      /// </summary>
      private bool m_UseParentForMoref = true;

      public DateTime BootTimeUtc { get; private set; }

      public long AssignedMemory { get; set; }

      public int CpuCount { get; set; }

      public string[] IpAddress
      {
         // Returns a fresh array copy, or null rather than an empty array when no address is
         // known; getWmiDataProvider checks for both before falling back to IP addresses.
         get { return m_IpAddress.Count > 0 ? m_IpAddress.ToArray() : null; }
         set
         {
            // Replaces the whole list, so earlier addresses never remain alongside the new ones.
            m_IpAddress.Clear();
            m_IpAddress.AddRange(value);
         }
      }

      /// <summary>
      /// Gets or sets VM FQDN
      /// </summary>
      public string DnsName { get; set; }

      public string GuestOs { get; set; }

      public override string Name { get; }

      public string Guid { get; }

      /// <summary>
      /// Setting this id also makes it the moref Value, overriding the Guid-based value built from
      /// the host or cluster.
      /// </summary>
      public string ScVmmId
      {
         get { return m_ScVmmId; }
         set
         {
            m_ScVmmId = value;
            this.Value = m_ScVmmId;
         }
      }

      public IMoRef Host
      {
         get { return m_Host; }
         set
         {
            // The cast yields null for anything that is not an HvHost; with parent-based
            // references Value becomes Guid_hostName, e.g. "ABC_host01".
            m_Host = value as HvHost;
            if (m_UseParentForMoref)
               this.Value = Guid + "_" + m_Host.Name;
         }
      }


      /// <summary>
      /// Unmodifyable VM uptime container
      /// </summary>
      public ulong OnTimeInMilliseconds { get; private set; }

      public IMoRef[] Datastores { get; set; }

      public IMoRef Cluster
      {
         get { return m_Cluster; }
         set
         {
            // Same rule as Host: with parent-based references the cluster name takes the host
            // name's place in Value, so whichever of Host or Cluster is set last decides it.
            m_Cluster = value as HvCluster;
            if (m_UseParentForMoref) 
               this.Value = Guid + "_" + m_Cluster.Name;
         }
      }

      // Dynamic memory flag
      public bool DynMemoryEnabled { get; private set; }

      public ulong VmAssignedMemory { get; private set; } = 0;

      // Memory reservation
      public ulong MemReservation { get; private set; } = 0;

      // Memory limit
      public ulong MemLimit { get; private set; } = 0;

      // Installed services count
      public int InstalledServicesCount { get; private set; } = 0;

      // Launched services count
      public int LaunchedServicesCount { get; private set; } = 0;

      // Services
      public IHvVmIntegrationService[] IntegrationServices
      {
         get
         {
            // Stays null until updateProps finds a matching VmProp; callers then get an empty
            // array, and otherwise a copy of the list.
            if (m_IntegrationServices == null)
               return Array.Empty<IHvVmIntegrationService>();

            return m_IntegrationServices.ToArray();
         }
      }

      private Service m_Service;
      private HvHost m_Host;
      private HvCluster m_Cluster;
      private List<IHvVmIntegrationService> m_IntegrationServices;

      public string HostId { get; set; }

      /// <summary>
      /// -1 means not computed yet; updateProps resets both to 0 and sums VHD sizes only when it
      /// finds this VM's VmProp.
      /// </summary>
      public long TotalDatastoreCommitted { get; private set; } = -1;
      public long TotalDatastoreUncommitted { get; private set; } = -1;

      /// <summary>
      /// The explicit interface members expose the enum properties as plain ints.
      /// </summary>
      int IHvVirtualMachine.PowerState => (int)PowerState;

      public HvVmPowerState PowerState { get; private set; }

      /// <summary>
      /// Each call returns a copy taken at that moment; updateVhdInfo replaces m_Vhds and
      /// updateSnapshotInfo clears and refills m_Shapshots.
      /// </summary>
      public IHvVmVhd[] Vhds => m_Vhds.ToArray();

      /// <summary>
      /// Gets replica state
      /// </summary>
      public bool IsReplica { get; private set; }

      public IHvVmShapshot[] Snapshots => m_Shapshots.ToArray();
      int IHvVirtualMachine.VssSvcState => (int)VssSvcState;

      public HvServiceState VssSvcState { get; private set; }

      int IHvVirtualMachine.VssSvcStartMode => (int)VssSvcStartMode;

      public HvServiceStartMode VssSvcStartMode { get; private set; }

      public string VssUpdateError { get; private set; }

      /// <summary>
      /// Gets total CPU frequency of the VM
      /// </summary>
      public long CpuMhz { get; private set; }

       private List<IHvVmVhd> m_Vhds = new List<IHvVmVhd>();
      private List<IHvVmShapshot> m_Shapshots = new List<IHvVmShapshot>();

      /// <summary>
      /// Result of one guest load; a null Disks or DiskLocations means that query failed and
      /// UpdateGuestInfo keeps the previous array, while BootTimeUtc stays MinValue if the
      /// boot-time query failed.
      /// </summary>
      private class GuestInfo
      {
         public HvServiceState VssSvcState;
         public HvServiceStartMode VssSvcStartMode;
         public Exception VssUpdateError;
         public List<VmGuestDisk> Disks;
         public List<DiskLocation> DiskLocations;
         public DateTime BootTimeUtc = DateTime.MinValue;
      }

      public HvVirtualMachine()
      {
      }

      /// <summary>
      /// Guid is stored as upper-case text, and Value starts as Guid_hostName, or just Guid when no
      /// host is given; m_Service is read immediately for its scalability mode.
      /// </summary>
      public HvVirtualMachine(Service i_Service, string i_VmName, Guid i_VmGuid, HvHost i_Host, bool i_UseParentForMoref)
      {
         m_Service = i_Service;
         // Advanced scalability mode picks a different guest refresh interval than typical mode.
         m_VmGuestInfoUpdateIntervalSec = (TimeSpan)((m_Service.ScalabilityMode == ScalabilityMode.Advanced)
             ? MonitorServiceSettings.VmGuestUpdateIntervalAdvancedSec
             : MonitorServiceSettings.VmGuestUpdateIntervalTypicalSec);
         Name = i_VmName;
         Guid = i_VmGuid.ToString().ToUpper();
         m_Host = i_Host;
         m_UseParentForMoref = i_UseParentForMoref;
         this.Type = MoRefType;

         if (i_Host != null)
            this.Value = Guid + "_" + i_Host.Name;
         else
            this.Value = Guid;
      }

      /// <summary>
      /// Order matters: updateVHDs must run before updateProps, which sums VHD sizes, and before
      /// updateVhdInfo, which copies VHDs into m_Vhds. Every step after setting the power state
      /// reads Host as an HvHost, so Host has to be set, and the casts assume EnabledState and
      /// OnTimeInMilliseconds are present on the WMI object.
      /// </summary>
      public void UpdateProperties(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         setPowerState((ushort) i_VmObj["EnabledState"]);
         OnTimeInMilliseconds = (ulong) i_VmObj["OnTimeInMilliseconds"];
         updateVHDs(i_VmObj, i_Service, i_WmiCache);
         updateKvpInfo(i_VmObj, i_Service, i_WmiCache);
         updateProps(i_Service.GetEntityManager().PropRetriever, i_WmiCache);
         updateVhdInfo(i_VmObj, i_Service, i_WmiCache);
         updateIsReplicaInfo(i_VmObj, i_Service, i_WmiCache);
         updateSnapshotInfo(i_VmObj, i_Service, i_WmiCache);
      }
      
      private void updateSnapshotInfo(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         // Any failure, even while getting the invokers, is logged and swallowed so a snapshot
         // error does not abort the rest of UpdateProperties.
         try
         {
            var serverAddress = ((HvHost)Host).Name;
            var virtInvoker = i_Service.Connections.GetVirtualizationInvoker(serverAddress);
            WMIInvoker privilegedInvoker =
               i_Service.Connections.GetInvoker(serverAddress, WmiNamespace.CIMV2, null);

            // In the V2 namespace snapshots relate to the VM through Msvm_SnapshotOfVirtualSystem;
            // the older namespace uses Msvm_ElementSettingData.
            var snapshotQuery = virtInvoker.IsV2 ? "Msvm_SnapshotOfVirtualSystem" : "Msvm_ElementSettingData";

            // Cleared before the query, so a failed query leaves no snapshots rather than stale
            // ones.
            m_Shapshots.Clear();
            var snapshots = i_WmiCache.CacheGetRelated(virtInvoker, i_VmObj, "Msvm_VirtualSystemSettingData",
                                                       new[] {snapshotQuery});
            foreach (ManagementObject snapshotObj in snapshots)
            {
               try
               {
                  // A snapshot object that cannot be built is logged and skipped while the rest
                  // are still added.
                  m_Shapshots.Add(new HvVmSnapshot(snapshotObj));
               }
               catch (Exception ex)
               {
                  Log.Instance.Error(ex, "Failed to create snapshot object for vm " + this.Name);
               }
            }
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "General error while updating snapshots for vm " + this.Name);
         }
      }

      /// <summary>
      /// Builds a new invoker to the given guest address with the supplied credentials, after
      /// resolving the address through GetServerAddress; any exception thrown here makes the caller
      /// move on to the next address.
      /// </summary>
      private WMIInvoker getWmiDataProvider(Service service, string address, NetworkCredential creds, string ns)
      {
         return new WMIInvoker(
            Log.Instance,
            service.Connections.GetServerAddress(address),
            ns,
            creds.UserName, creds.Password,
            service.Connections.WmiRewindable,
            service.Connections.WmiEnumBlockSize,
            false);
      }

      /// <summary>
      /// Tries the DNS name first and then each known IP address in order, returning the first
      /// invoker that is created. Credentials are looked up once by DnsName and reused for every
      /// IP. If DNS fails and no IP is known, or every IP fails, the original DNS exception is
      /// rethrown.
      /// </summary>
      private WMIInvoker getWmiDataProvider(Service i_Service, string i_Namespace)
      {
         var host = (HvHost)Host;
         // 10 is kept when the host's OS version string cannot be parsed.
         int hostOsMajorVersion = 10;
         try
         {
            hostOsMajorVersion = new Version(host.OsVersion).Major;
         }
         catch { }
         bool canUsePsDirect = MonitorServiceSettings.TryPsDirect && OsVersion.Major >= 10 && hostOsMajorVersion >= 10;
         WMIInvoker wmiDataProvider = null;
         NetworkCredential creds = i_Service.Connections.GetCreds(DnsName, false);
         try
         {
            wmiDataProvider = getWmiDataProvider(i_Service, DnsName, creds, i_Namespace);
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "Failed to get WMI data provider by DNS name (" + DnsName + ")");

            if (IpAddress == null || IpAddress.Length == 0)
            {
               throw;
            }

            foreach (string ipAddress in IpAddress)
            {
               try
               {
                  wmiDataProvider = getWmiDataProvider(i_Service, ipAddress, creds, i_Namespace);
                  break;
               }
               catch (Exception ex2)
               {
                  Log.Instance.Error(ex2, "Failed to get WMI data provider by IP address (" + ipAddress + ")");
               }
            }

            if (wmiDataProvider == null)
               throw;
         }
         return wmiDataProvider;
      }

      /// <summary>
      /// Each early return sets VssUpdateError but leaves the other guest properties at their
      /// previous values.
      /// </summary>
      public void UpdateGuestInfo(Service i_Service)
      {
         // The VM has to be turned on from the operating system's point of view.
         // Other states indicate that the OS is off or in some transitional state; querying it would timeout or produce wrong results.
         if (PowerState != HvVmPowerState.Started)
         {
            Log.Instance.Warning("VM " + Name + " is not powered on. Guest info is unavailable");
            VssUpdateError = "VM is not powered on";
            return;
         }

         // The DNS name must be known
         if (string.IsNullOrEmpty(DnsName))
         {
            Log.Instance.Warning("DNS name for VM " + Name + " is not specified. Guest info is unavailable");
            VssUpdateError = "FQDN is not specified";
            return;
         }

         // We will try to use the host's DNS name or IP address to access finding the credentials for that address
         if (Host == null)
         {
            Log.Instance.Warning("Host s unspecified for VM " + Name + ". Guest info is unavailable");
            VssUpdateError = "Host is not specified";
            return;
         }

         // The key combines the host's moref Value, the VM Guid and a fixed tag, so the same VM
         // seen under different hosts is loaded separately.
         var vmGuestInfoId = new DataLoader.DataLoader.PropertyId(Host.Value, Guid, "guestInfo");
         // The delegate runs the guest queries; when null comes back, whether from the loader or
         // from the delegate's outer catch, every guest property except possibly VssUpdateError
         // stays unchanged.
         var guestInfo = (GuestInfo)i_Service.DataLoader.TryLoadNoWait(vmGuestInfoId, m_VmGuestInfoUpdateIntervalSec,
            delegate
            {
               try
               {

                  // Get the data provider for VM guest running on the hosting machine found either by DNS name or by IP address
                  // The provider will use the host's credentials since guest shares the network with the host
                  WMIInvoker wmiDataProvider =
                     getWmiDataProvider(i_Service, WmiNamespace.CIMV2);

                  // The four queries below each have their own try, so a failure in one still lets
                  // the others fill guestInfo.
                  var guestInfo = new GuestInfo();

                  try
                  {
                     // Querying the guest vss service state
                     using (new TimerLog("Updating vss service state for vm " + Name, Log.Instance))
                     {
                        // Reads the row for the guest's VSS integration service and parses its
                        // State and StartMode strings into the service enums.
                        var vssObj = WMIInvoker.FindFirst(wmiDataProvider.Invoke("SELECT * FROM Win32_Service WHERE name = 'vmicvss'",
                           m_VmGuestQueryTimeoutSec));
                        guestInfo.VssSvcState = HvService.ParseServiceState((string)vssObj["State"]);
                        guestInfo.VssSvcStartMode = HvService.ParseServiceStartMode((string)vssObj["StartMode"]);
                     }
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, "Failed to get services from VM " + DnsName);
                     // The exception is stored rather than rethrown; UpdateGuestInfo later turns
                     // it into the VssUpdateError message.
                     guestInfo.VssUpdateError = ex;
                  }

                  try
                  {
                     // Querying the logical disks only (without removable & optical media)
                     using (new TimerLog("Updating guest disk space for vm " + Name, Log.Instance))
                     {
                        var guestDisks = new List<VmGuestDisk>();
                        // DriveType = 3 restricts the results to local fixed disks.
                        foreach (ManagementBaseObject logicalDiskObj in wmiDataProvider.Invoke(
                            "SELECT FreeSpace, Size, Caption FROM Win32_LogicalDisk WHERE DriveType = 3", m_VmGuestQueryTimeoutSec))
                        {
                            // A row with a missing or non-numeric value is logged and dropped
                            // without losing the other disks.
                            try
                            {
                                var guestDisk = new VmGuestDisk
                                {
                                    _FreeSpace = Convert.ToInt64(logicalDiskObj["FreeSpace"]),
                                    Capacity = Convert.ToInt64(logicalDiskObj["Size"]),
                                    Path = logicalDiskObj["Caption"].ToString()
                                };
                                guestDisks.Add(guestDisk);
                            }
                            catch (Exception ex)
                            {
                                Log.Instance.Error(ex, "Failed to create hv guest disk instance");
                            }
                        }

                        // Assigned only after the loop finishes, so a failed query leaves Disks
                        // null.
                        guestInfo.Disks = guestDisks;
                     }
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, "Failed to get logical disk info for VM " + DnsName);
                  }

                  try
                  {
                     using (new TimerLog("Getting disk drives for vm " + Name, Log.Instance))
                     {
                        // Querying the physical drives locations
                        var diskLocations = new List<DiskLocation>();
                        foreach (ManagementBaseObject diskObj in wmiDataProvider.Invoke(
                            "SELECT DeviceID, SCSIBus, SCSILogicalUnit FROM Win32_DiskDrive",
                            m_VmGuestQueryTimeoutSec))
                        {
                            try
                            {
                                var diskLocation = new DiskLocation();
                                var deviceId = (string)diskObj["DeviceID"];
                                // A DeviceID such as "\\.\PHYSICALDRIVE2" gives DiskNumber 2: the
                                // 13 characters of "PHYSICALDRIVE" are skipped and the rest must
                                // parse as an int.
                                var devNumPos = deviceId.IndexOf("PHYSICALDRIVE", StringComparison.Ordinal);
                                // The length check rejects an ID that ends right at the marker,
                                // and TryParse writes straight into DiskNumber.
                                if (devNumPos < 0 ||
                                    devNumPos + 13 >= deviceId.Length ||
                                    !int.TryParse(deviceId.Substring(devNumPos + 13), out diskLocation.DiskNumber))
                                    throw new Exception("Unable to parse DeviceID: " + deviceId);

                                diskLocation.ScsiBus = Convert.ToInt32(diskObj["SCSIBus"]);
                                diskLocation.ScsiLogicalUnit = Convert.ToInt32(diskObj["SCSILogicalUnit"]);
                                diskLocations.Add(diskLocation);
                            }
                            catch (Exception ex)
                            {
                                Log.Instance.Error(ex, "Failed to create hv disk drive instance");
                            }
                        }

                        guestInfo.DiskLocations = diskLocations;
                     }
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, "Failed to get disk drives for VM " + DnsName);
                  }

                  try
                  {
                     using (new TimerLog("Getting boot time for vm " + Name, Log.Instance))
                     {
                        // Only the first operating system row is used; the WMI datetime string is
                        // converted to a local DateTime and then to UTC.
                        foreach (var result in wmiDataProvider.Invoke("SELECT LastBootUpTime FROM Win32_OperatingSystem", m_VmGuestQueryTimeoutSec))
                        {
                           guestInfo.BootTimeUtc = ManagementDateTimeConverter.ToDateTime(result["LastBootUpTime"].ToString()).ToUniversalTime();
                           break;
                        }
                     }
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, "Failed to get disk drives for VM " + DnsName);
                  }

                  return guestInfo;
               }
               catch (Exception ex)
               {
                  // The inner exception's message is preferred when there is one, and returning
                  // null tells UpdateGuestInfo that nothing was loaded.
                  VssUpdateError = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                  return null;
               }
            });

         if (guestInfo != null)
         {
            VssSvcState = guestInfo.VssSvcState;
            VssSvcStartMode = guestInfo.VssSvcStartMode;
            // An empty string, not null, marks a successful VSS query.
            VssUpdateError = guestInfo.VssUpdateError != null ? guestInfo.VssUpdateError.Message : string.Empty;

            // A null list means the disk query failed, so the previous GuestDisks array is kept.
            if (guestInfo.Disks != null)
            {
               var guestDisks = guestInfo.Disks.ToArray();
               GuestDisks = guestDisks;
            }

            if (guestInfo.DiskLocations != null)
               DiskLocations = guestInfo.DiskLocations.ToArray();
            // Assigned unconditionally, so a failed boot-time query resets BootTimeUtc to
            // DateTime.MinValue.
            BootTimeUtc = guestInfo.BootTimeUtc;
         }
      }

      /// <summary>
      /// Method for changing VM power state
      /// </summary>
      public ManagementObject RequestStateChange(ManagementObject vmObj,
         VmPowerManagementPurpose purpose, WMIInvoker invoker)
      {
         if (vmObj == null)
            throw new ArgumentException("The virtual machine '{0}' could not be found.");

         // Parameters come from the VM object's own method signature, so only RequestedState needs
         // to be set.
         var parameters = vmObj.GetMethodParameters("RequestStateChange");
         // The reboot request uses a different RequestedState value in the V2 namespace than in
         // the older one.
         ushort rebootCommand = invoker.IsV2 ? (ushort)11 : (ushort)10;

         switch (purpose)
         {
            case VmPowerManagementPurpose.PlannedFailOver:
               parameters["RequestedState"] = (ushort)2;    // Turn on
               break;
            case VmPowerManagementPurpose.PowerOff:          // user initiated power Off
               parameters["RequestedState"] = (ushort)3;    // Turn off
               break;
            case VmPowerManagementPurpose.Reboot:
               parameters["RequestedState"] = rebootCommand;
               break;
            default:
               // Any other purpose is rejected before anything is sent to WMI.
               throw new Exception("Cannot perform requested direct VM operation");
         }
         var results = vmObj.InvokeMethod("RequestStateChange", parameters, null);

         // A return of 0 means the change finished and null is returned; 4096 means a job was
         // started, and its instance is fetched from the Job path so the caller can track it; any
         // other value throws.
         var opResult = (uint)(results["ReturnValue"]);
         var jobURI = (string)(results["Job"]);

         // Request is processed in async mode. 
         if (opResult == 4096)
         {
            return invoker.GetInstance(jobURI);
         }
         if (opResult != 0)
         {
            throw new Exception("Failed to run requested direct VM operation");
         }
         return null;
      }
      private void updateVHDs(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         // Replaces VHDs with what VhdPathFinder reports for this VM's WMI Name, using both the
         // virtualization and CIMV2 invokers of the host.
         string hostAddress = ((HvHost)Host).Name;
         WMIInvoker serverInvoker = i_Service.Connections.GetVirtualizationInvoker(hostAddress);
         WMIInvoker privilegedInvoker = 
            i_Service.Connections.GetInvoker(hostAddress, WmiNamespace.CIMV2, null);
         VHDs = i_Service.VhdPathFinder.FindVmVhds(serverInvoker, privilegedInvoker, i_WmiCache, i_VmObj["Name"].ToString());
      }

      private void updateProps(PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
      {
         // Scans the host-wide VmProp list for the entry whose VmId equals Guid ignoring case and
         // copies its values; if none matches, every property keeps its previous value, and only
         // the first match is used.
         var props = i_PropRetriever.GetVmProperties(m_Host.Name, i_WmiCache);
         if (props == null)
            return;

         foreach (var prop in props)
         {
            if (string.Compare(prop.VmId, this.Guid, true) != 0)
               continue;

            DynMemoryEnabled = prop.IsDynMemory;
            CpuCount = prop.CpuCount;
            CpuMhz = prop.CpuMhz;
            VmAssignedMemory = prop.VmAssignedMemory;
            InstalledServicesCount = prop.InstalledServicesCount;
            LaunchedServicesCount = prop.LaunchedServicesCount;
            // The list itself is assigned, not copied; the IntegrationServices getter is what
            // hands out copies.
            m_IntegrationServices = prop.IntegrationServices;
            MemReservation = prop.MemReservation;
            MemLimit = prop.MemLimit;

            // Example: VHDs with file sizes 10 and 30 GB and maximum sizes 40 and 60 GB give 40 GB
            // committed and 100 GB uncommitted.
            TotalDatastoreCommitted = 0;
            TotalDatastoreUncommitted = 0;
            if (VHDs != null)
            {
               foreach (var vhd in VHDs)
               {
                  TotalDatastoreCommitted += vhd.FileSize;
                  TotalDatastoreUncommitted += vhd.MaxInternalSize;
               }
            }
            IsShielded = prop.IsShielded;

            break;
         }
      }

      // This method is invoked from a pool thread
      public static List<VmProp> RetrieveProps(string serverName,
                                               ConnectionHolder connections,
                                               object context)
      {
         // Builds one VmProp per VM id seen in any queried WMI class. Memory and CPU share one
         // try, so a memory failure also skips CPU; integration services and security each have
         // their own. Every failure is logged through the timer and the partly filled list is
         // still returned. context must be the WmiCache used for integration services.
         var cache = (WmiCache)context;
         var virtInvoker = connections.GetVirtualizationInvoker(serverName);
         var cimV2Invoker = connections.GetInvoker(serverName, WmiNamespace.CIMV2, null);
         List<VmProp> vmProps = new List<VmProp>();

         using (var timer = new TimerLog("Getting VMs static info (cpu, mem) for '" + serverName + "'", Log.Instance))
         {
            try
            {
               getMemSettings(vmProps, virtInvoker);
               getCpuSettings(vmProps, virtInvoker);
            }
            catch (Exception ex)
            {
               timer.Error(ex, "Failed to gather VMs static info (cpu, mem) for host: " + serverName + ".");
            }
         }

         using (var timer = new TimerLog("Getting VMs static info (integration services) for '" + serverName + "'", Log.Instance))
         {
            try
            {
               getIntegrationServicesInformation(vmProps, virtInvoker, cache);
            }
            catch (Exception ex)
            {
               timer.Error(ex, "Failed to gather VMs static info (integration services) for host: " + serverName + ".");
            }
         }

           using (var timer = new TimerLog("Getting VMs static info (security) for '" + serverName + "'", Log.Instance))
           {
               try
               {
                getSecuritySettings(vmProps, virtInvoker, cimV2Invoker);
               }
               catch (Exception ex)
               {
                   timer.Error(ex, "Failed to gather VMs static info (security) for host: " + serverName + ".");
               }
           }

         return vmProps;
      }

      /// <summary>
      /// Linear, case-insensitive lookup that appends a new VmProp with only VmId set when none
      /// exists, so callers never get null and each id appears once.
      /// </summary>
      private static VmProp getVmProp(List<VmProp> i_VmProps, string i_VmId)
      {
         var result = i_VmProps.Find(i_Prop => string.Equals(i_Prop.VmId, i_VmId, StringComparison.OrdinalIgnoreCase));
         if (result == null)
         {
            result = new VmProp {VmId = i_VmId};
            i_VmProps.Add(result);
         }
         return result;
      }

      private static void getMemSettings(List<VmProp> i_VmProps, WMIInvoker i_VirtInvoker)
      {
         // Rows with a null DynamicMemoryEnabled are excluded by the query; the other casts assume
         // their columns are present, and a row that throws ends the loop for RetrieveProps to
         // log.
         string wmiQuery = "SELECT InstanceID, VirtualQuantity, DynamicMemoryEnabled, Reservation, Limit FROM " +
                           "Msvm_MemorySettingData WHERE DynamicMemoryEnabled IS NOT NULL";
         foreach (ManagementBaseObject entity in i_VirtInvoker.Invoke(wmiQuery))
         {
            string instanceId = entity["InstanceID"].ToString();
            // The VM id sits between the first ':' and the first '\' of InstanceID; e.g.
            // "X:1234-AB\Default" yields "1234-AB".
            int openBracketPos = instanceId.IndexOf(':') + 1;
            string id = instanceId.Substring(openBracketPos, instanceId.IndexOf('\\') - openBracketPos);

            VmProp prop = getVmProp(i_VmProps, id);
            prop.IsDynMemory = (bool)entity["DynamicMemoryEnabled"];
            prop.VmAssignedMemory = (ulong)entity["VirtualQuantity"];
            prop.MemReservation = (ulong)entity["Reservation"];
            prop.MemLimit = (ulong)entity["Limit"];
         }
      }

      private static void getSecuritySettings(List<VmProp> i_VmProps, WMIInvoker i_VirtInvoker, WMIInvoker i_Cimv2Invoker)
      {
         // Shielding settings are read only when the host reports Windows Server 2016 or later;
         // otherwise IsShielded stays false.
         if (!i_Cimv2Invoker.IsWin2016OrHigher)
            return;

         string wmiQuery = "SELECT InstanceID, ShieldingRequested FROM " +
                           "Msvm_SecuritySettingData";
         foreach (ManagementBaseObject entity in i_VirtInvoker.Invoke(wmiQuery))
         {
            string instanceId = entity["InstanceID"].ToString();
            int openBracketPos = instanceId.IndexOf(':') + 1;
            string id = instanceId.Substring(openBracketPos, instanceId.IndexOf('\\') - openBracketPos);

            VmProp prop = getVmProp(i_VmProps, id);
            prop.IsShielded = (bool)entity["ShieldingRequested"];
         }
      }

      /// <summary>
      /// Gets CPU properties of our VMs
      /// </summary>
      private static void getCpuSettings(List<VmProp> i_VmProps, WMIInvoker i_VirtInvoker)
      {
         // The first pass sets the virtual processor count from the settings class; the second
         // sets clock speed from Msvm_Processor, whose SystemName is used directly as the VM id.
         // Rows that throw are skipped without logging.
         string wmiQuery = "SELECT InstanceID, VirtualQuantity FROM Msvm_ProcessorSettingData";

         // Test VMs has VirtualQuantity properties set to 0
         foreach (ManagementBaseObject entity in i_VirtInvoker.Invoke(wmiQuery))
         {
            try
            {
               string instanceId = entity["InstanceID"].ToString();
               int openBracketPos = instanceId.IndexOf(':') + 1;
               string id = instanceId.Substring(openBracketPos, instanceId.IndexOf('\\') - openBracketPos);

               VmProp prop = getVmProp(i_VmProps, id);
               // VirtualQuantity is boxed as ulong, so it is unboxed as ulong before narrowing to
               // int.
               prop.CpuCount = (int)(ulong)entity["VirtualQuantity"];
            }
            catch
            {
               /* skip vm there is no service or property */
            }
         }

         //Get CPU settings
         wmiQuery = "SELECT SystemName, CurrentClockSpeed FROM Msvm_Processor";

         foreach (ManagementBaseObject entity in i_VirtInvoker.Invoke(wmiQuery))
         {
            try
            {
               string instanceId = entity["SystemName"].ToString();
               string id = instanceId;

               // Each processor row overwrites CpuMhz, so with several rows for one VM the last
               // one is kept.
               var prop = getVmProp(i_VmProps, id);

               // this wmi class has always (even for 2008, regardless its documentation) contain this number in MHz
               prop.CpuMhz = Convert.ToInt64(entity["CurrentClockSpeed"]);

               // Hyper-V Server 2008 still had this value reported in Hz
               if (!i_VirtInvoker.IsV2)
               {
                  // Example: 2,400,000,000 Hz becomes 2400 MHz; a raw value of 1 divides to 0, so
                  // the raw 1 is kept instead.
                  long mhz = prop.CpuMhz / 1000000;

                  // VMs which are turned off have bogus property set to 1 Hz. VM won't start if CPU speed < 800 Mhz
                  prop.CpuMhz = (mhz == 0 && prop.CpuMhz > 0) ? prop.CpuMhz : mhz;
               }
            }
            catch
            {
               /* skip vm there is no service or property */
            }
         }
      }

      /// <summary>
      /// For every VM, counts one installed service per component settings instance across the six
      /// classes below and one launched service when EnabledState equals Started, adding a
      /// descriptor for each. A row that fails is logged with its WMI path and skipped.
      /// </summary>
      private static void getIntegrationServicesInformation(List<VmProp> i_VmProps, WMIInvoker i_VirtInvoker, WmiCache i_WmiCache)
      {
         if (i_VmProps == null || i_VirtInvoker == null)
            return;

         string[] classNames =
         {
            "Msvm_HeartbeatComponentSettingData",
            "Msvm_KvpExchangeComponentSettingData",
            "Msvm_ShutdownComponentSettingData",
            "Msvm_TimeSyncComponentSettingData",
            "Msvm_VssComponentSettingData",
            "Msvm_GuestServiceInterfaceComponentSettingData"
         };

         try
         {
            foreach (var className in classNames)
            {
               foreach (var vmServiceObj in i_WmiCache.CacheGetInstances(i_VirtInvoker, className))
               {
                  try
                  {
                     var instanceId = vmServiceObj["InstanceID"].ToString();
                     int openBracketPos = instanceId.IndexOf(':') + 1;
                     var vmId = instanceId.Substring(openBracketPos,
                                                     instanceId.IndexOf('\\') - openBracketPos);

                     var vmProp = getVmProp(i_VmProps, vmId);

                       // Create service info
                       vmProp.InstalledServicesCount++;
                       var state = (ushort)vmServiceObj["EnabledState"];

                       if (state == (ushort)EnabledState.Started)
                         vmProp.LaunchedServicesCount++;

                       var integrationService = new IHvVmIntegrationServiceImpl
                       {
                         WmiClassName = className,
                         DisplayName = vmServiceObj["ElementName"].ToString(),
                         IsLaunched = (state == (ushort)EnabledState.Started)
                       };

                       vmProp.IntegrationServices.Add(integrationService);
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, "Failed to process integration services info. " +
                                            vmServiceObj.Path.Path);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "Failed to load integration services info");
         }
      }

      private void updateKvpInfo(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         // Hands the KVP-based property update to the service's VmPropHolder, then, if DnsName is
         // known afterwards, registers it so the entity manager can map that network name back to
         // this VM.
         var serverAddress = ((HvHost)Host).Name;
         var virtInvoker = i_Service.Connections.GetVirtualizationInvoker(serverAddress);

         m_Service.VmPropHolder.UpdateVmPropInfo(i_Service.Host, this, virtInvoker,
            i_Service.GetEntityManager().PropRetriever,
            i_WmiCache);
         if (!string.IsNullOrEmpty(this.DnsName))
         {
            m_Service.GetEntityManager().AddNetAddr2EntityMapping(this.DnsName, this);
         }
      }

      private void updateIsReplicaInfo(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         // Searches the host's KVP exchange settings for the entry belonging to this VM, whose id
         // must equal the VM's WMI Name ignoring case, and sets IsReplica once a host-only item
         // carries the replica descriptor; this method only ever sets it to true.
         var serverAddress = ((HvHost)Host).Name;
         var virtInvoker = i_Service.Connections.GetVirtualizationInvoker(serverAddress);

         foreach (var kvpExchangeSettings in i_WmiCache.CacheGetInstances(virtInvoker,
                                                                          "Msvm_KvpExchangeComponentSettingData"))
         {
            try
            {

               var instanceId = kvpExchangeSettings["InstanceID"].ToString();
               int openBracketPos = instanceId.IndexOf(':') + 1;
               var vmId = instanceId.Substring(openBracketPos,
                                               instanceId.IndexOf('\\') - openBracketPos);
               var serverName = i_VmObj["Name"].ToString();
               if (!string.Equals(vmId, serverName, StringComparison.InvariantCultureIgnoreCase))
                  continue;

               // Each host-only item is an XML document with INSTANCE/PROPERTY elements. The VM is
               // a replica when a property named "Name" has the text
               // "CylenoSnapshotReplicaDescriptor".
               var hostItems = kvpExchangeSettings["HostOnlyItems"] as string[];
               // Entries without host-only items, or with a value that is not a string array, are
               // skipped.
               if (hostItems == null)
                  continue;

               foreach (var hostItem in hostItems)
               {
                  var doc = new XmlDocument();
                  // A host item that is not valid XML throws into the catch below, which logs it
                  // and moves to the next settings entry.
                  doc.LoadXml(hostItem);

                  foreach (XmlElement instanceNode in doc.GetElementsByTagName("INSTANCE"))
                  {
                     foreach (XmlElement propNode in instanceNode.GetElementsByTagName("PROPERTY"))
                     {
                        if (
                           !string.Equals(propNode.GetAttribute("NAME"), "Name",
                                          StringComparison.InvariantCultureIgnoreCase) ||
                           !string.Equals(propNode.InnerText, "CylenoSnapshotReplicaDescriptor",
                                          StringComparison.InvariantCultureIgnoreCase))
                        {
                           continue;
                        }

                        IsReplica = true;
                        // Returning here ends the whole search at the first matching property.
                        return;
                     }
                  }
               }
            }
            catch (Exception ex)
            {
               Log.Instance.Error(ex, "Failed to retrieve replica info. " + kvpExchangeSettings.Path.Path);
            }
         }
      }

      private void updateVhdInfo(ManagementObject i_VmObj, Service i_Service, WmiCache i_WmiCache)
      {
         // Reads the snapshot folder from the first related settings object, using V2 or older
         // class names as the namespace requires, then rebuilds m_Vhds from VHDs.
         var serverAddress = ((HvHost)Host).Name;
         var virtInvoker = i_Service.Connections.GetVirtualizationInvoker(serverAddress);
         var cimInvoker = i_Service.Connections.GetInvoker(serverAddress, WmiNamespace.CIMV2, null);
         // Reset first, so the folder stays empty when no settings object or SnapshotDataRoot is
         // found.
         SnapshotFolder = string.Empty;

         // Snapshot folder 
         if (virtInvoker.IsV2)
         {
            var snapshotData =
               i_WmiCache.CacheGetRelated(virtInvoker, i_VmObj, "Msvm_VirtualSystemSettingData",
                                          new[] {"Msvm_SettingsDefineState"});
            ManagementObject settingsDefineStateObj = null;
            foreach (ManagementObject obj in snapshotData)
            {
               settingsDefineStateObj = obj;
               break;
            }
            if (settingsDefineStateObj != null)
            {
               var snapshotDataRoot = settingsDefineStateObj["SnapshotDataRoot"];
               SnapshotFolder = snapshotDataRoot != null ? snapshotDataRoot.ToString() : string.Empty;
            }
         }
         else
         {
            var snapshotData =
               i_WmiCache.CacheGetRelated(virtInvoker, i_VmObj, "Msvm_VirtualSystemGlobalSettingData",
                                          new[] {"Msvm_ElementSettingData"});
            ManagementObject settingsDefineStateObj = null;
            foreach (ManagementObject obj in snapshotData)
            {
               settingsDefineStateObj = obj;
               break;
            }
            if (settingsDefineStateObj != null)
            {
               var snapshotDataRoot = settingsDefineStateObj["SnapshotDataRoot"];
               SnapshotFolder = snapshotDataRoot != null ? snapshotDataRoot.ToString() : string.Empty;
            }
         }
         // A new list is built each time, so m_Vhds mirrors the current VHDs, or is empty when
         // VHDs is null.
         m_Vhds = new List<IHvVmVhd>(VHDs != null ? VHDs.Count : 0);
         if (VHDs != null)
         {
            foreach (var vhd in VHDs)
            {
               m_Vhds.Add(vhd);
            }
         }
      }

      /// <summary>
      /// Values not listed in either switch leave PowerState unchanged; the two switches cover
      /// separate ranges, so at most one assignment happens. Several raw states share one enum
      /// value, e.g. 2, 7 and 8 all count as Started, which is the state UpdateGuestInfo requires.
      /// </summary>
      private void setPowerState(ushort i_State)
      {
         // Describing the statuses already defined in MSDN: http://msdn.microsoft.com/en-us/library/cc280248.aspx

         switch (i_State)
         {
            case 0: // Unknown
               PowerState = HvVmPowerState.Unknown;
               break;
            case 2: // Enabled (Turned on)
               PowerState = HvVmPowerState.Started;
               break;
            case 3: // Disabled (Turned off)
               PowerState = HvVmPowerState.Stopped;
               break;
            case 4: // Shut Down
               PowerState = HvVmPowerState.ShuttingDown;
               break;
            case 6: // Offline
               PowerState = HvVmPowerState.NotRunning;
               break;
            case 7: // Test
               PowerState = HvVmPowerState.Started;
               break;
            case 8: // Defered
               PowerState = HvVmPowerState.Started;
               break;
            case 9: // Quiesce
               PowerState = HvVmPowerState.Suspended;
               break;
            case 10: // Reboot
               PowerState = HvVmPowerState.Starting;
               break;
         }

         // Supplementary statuses of Windows Server 2012
         switch (i_State)
         {
            case 32768: // Paused
               PowerState = HvVmPowerState.Suspended;
               break;

            case 32769: // Suspended
               PowerState = HvVmPowerState.NotRunning;
               break;

            case 32770: // Starting
               PowerState = HvVmPowerState.Starting;
               break;

            case 32771: // Snapshotting
               PowerState = HvVmPowerState.Snapshotting;
               break;

            case 32773: // Saving
               PowerState = HvVmPowerState.SavingState;
               break;

            case 32774: // Stopping
               PowerState = HvVmPowerState.ShuttingDown;
               break;

            case 32776: // Pausing
               PowerState = HvVmPowerState.Stopping;
               break;

            case 32777: // Resuming
               PowerState = HvVmPowerState.Suspending;
               break;
         }
      }
   }
}
