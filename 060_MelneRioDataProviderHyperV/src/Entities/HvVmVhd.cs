/*
 * Describes one virtual hard disk of a VM configuration and, for snapshot configurations, the
 * snapshot's own files. The constructor runs in a fixed order: it stores the inputs, reads name,
 * time and snapshot type from the settings object, derives Guid, queries the image management
 * service for disk properties, then looks up snapshot files. getDiskXml writes its result into the
 * shared _diskXml field, polling any asynchronous WMI job, so each call must be parsed before the
 * next one. Snapshot files are found by CIM_DataFile queries on paths built from the configuration
 * root and Guid. They are recorded both on the instance and in the service's shared cache under
 * Key, so a later object with the same Key skips the queries.
 */
using System;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Xml;
using System.Collections.Generic;
using MelneRio.DataLoader.WMI;
using MelneRio.Enums;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
   internal class HvVmVhd : IHvVmVhd
   {
      /// <summary>
      /// Virtualization-namespace invoker; it decides V2 versus older calls, supplies the server
      /// name in Key and resolves job paths.
      /// </summary>
      WMIInvoker _virtInvoker;
      /// <summary>
      /// Invoker used only for CIM_DataFile queries on the disk and snapshot files.
      /// </summary>
      WMIInvoker m_Cim2Invoker;
      /// <summary>
      /// Output of the latest getDiskXml call; each call resets it, so a caller parses it before
      /// calling again.
      /// </summary>
      string _diskXml;

      /// <summary>
      /// Supplies the shared SnapshotFilesCache that AddSnapshotFile and RetrieveSnapshotFiles use.
      /// </summary>
      Service m_Service;

      /// <summary>
      /// Job states read while polling: Starting and Running keep the loop going, and only
      /// Completed counts as success.
      /// </summary>
      enum JobState : ushort
      {
         Starting = 3,
         Running = 4,
         Completed = 7,
      }

      /// <summary>
      /// Process-wide, unlocked map from a VHD key to that disk's snapshot files, following the
      /// same merge rules as the service's cache.
      /// </summary>
      static class SnapshotFilesCache
      {
         public static void Add(string vhdKey, HvVmSnapshotFile file)
         {
            FileDictionaty filedict = null;
            // TryGetValue leaves filedict null for an unknown key, so a new per-key dictionary is
            // created and registered before adding.
            m_CachedFilesBySnapshot.TryGetValue(vhdKey, out filedict);
            if (filedict == null)
            {
               filedict = new FileDictionaty();
               m_CachedFilesBySnapshot.Add(vhdKey, filedict);
            }

            filedict.Add(file);
         }

         public static ICollection<HvVmSnapshotFile> Get(string vhdKey)
         {
            FileDictionaty dict = null;
            m_CachedFilesBySnapshot.TryGetValue(vhdKey, out dict);
            if (dict != null)
            {
               // The returned collection is a live view of the per-key dictionary, so later Adds
               // for the key show up in it.
               return dict.Files;
            }

            // Null rather than an empty collection marks a key that was never cached.
            return null;
         }

         /// <summary>
         /// Removes one key's entry; a key that is not present is ignored.
         /// </summary>
         public static void Clear(string vhdGuid)
         {
            m_CachedFilesBySnapshot.Remove(vhdGuid);
         }

         public static void Clear()
         {
            m_CachedFilesBySnapshot.Clear();
         }


         /// <summary>
         /// Per-VHD map from path to file: a repeated path updates the stored object's size instead
         /// of adding a second entry, e.g. adding P with 10 and then P with 20 leaves one entry of
         /// size 20.
         /// </summary>
         class FileDictionaty
         {
            public void Add(HvVmSnapshotFile file)
            {
               HvVmSnapshotFile temp = null;
               if (m_Files.TryGetValue(file.Path, out temp))
               {
                  temp.FileSize = file.FileSize;
               }
               else
               {
                  m_Files.Add(file.Path, file);
               }
            }

            public ICollection<HvVmSnapshotFile> Files
            {
               get
               {
                  return m_Files.Values;
               }
            }

            Dictionary<string, HvVmSnapshotFile> m_Files = new Dictionary<string, HvVmSnapshotFile>();
         }

         static Dictionary<string, FileDictionaty> m_CachedFilesBySnapshot = new Dictionary<string, FileDictionaty>();
      }



      /// <summary>
      /// Snapshot files found for this disk; RetrieveSnapshotFiles refills it and Files hands out
      /// copies.
      /// </summary>
      List<IHvVmSnapshotFile> m_Files = new List<IHvVmSnapshotFile>();

      /// <summary>
      /// Path must be set before retrieveVhdIndo, which passes it to WMI; Guid and the
      /// configuration root must be set before RetrieveSnapshotFiles, which builds file paths and
      /// Key from them.
      /// </summary>
      public HvVmVhd(Service i_Service, string i_VhdPath, string i_FormattedPath, int i_ScsiBus, int i_ScsiLogicalUnit, ManagementObject i_VirtSystemSettings, WMIInvoker i_VirtInvoker, WMIInvoker i_Cim2Invoker, WmiCache i_WmiCache)
      {
         m_Service = i_Service;
         _virtInvoker = i_VirtInvoker;
         m_Cim2Invoker = i_Cim2Invoker;

         Path = i_VhdPath;
         FormattedPath = i_FormattedPath;
         ScsiBus = i_ScsiBus;
         ScsiLogicalUnit = i_ScsiLogicalUnit;

         Name = i_VirtSystemSettings["ElementName"].ToString();
         // CIM datetime string converted to UTC, matching the snapshot records.
         CreationTime = ManagementDateTimeConverter.ToDateTime(i_VirtSystemSettings["CreationTime"].ToString()).ToUniversalTime();
         IsSnapshot = IsSnapshotSettings(i_VirtSystemSettings, i_VirtInvoker);
         if (i_VirtInvoker.IsV2)
         {
            // Only V2 settings expose ConfigurationDataRoot; on older hosts it stays null, so the
            // call below with an empty vmPath returns without querying.
            RetrieveConfigurationDataRoot(i_VirtSystemSettings);
         }
         string insId = i_VirtSystemSettings["InstanceID"].ToString();
         // Stripping the "Microsoft:" prefix leaves the bare identifier used in snapshot file
         // names and in Key.
         this.Guid = insId.Replace("Microsoft:", string.Empty);

         // Errors here propagate out of the constructor, because getDiskXml rethrows and the
         // parsers throw, unlike the snapshot-file lookup below, which is logged and swallowed.
         retrieveVhdIndo(i_WmiCache);

         try
         {
            // An empty vmPath makes the lookup depend only on ConfigurationDataRoot.
            if (IsSnapshot)
               RetrieveSnapshotFiles(string.Empty, i_Cim2Invoker);
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "Failed to retrieve snapshot files for " + Path);
         }
      }

      string m_ConfigurationDataRoot;

      public static bool IsSnapshotSettings(ManagementObject i_VirtSystemSettings, WMIInvoker i_VirtInvoker)
      {
         if (i_VirtInvoker.IsV2)
         {
            // V2 settings mark snapshots by a VirtualSystemType string containing "Snapshot";
            // older settings use a SettingType value of 5.
            return i_VirtSystemSettings["VirtualSystemType"].ToString().Contains("Snapshot");
         }

         return (ushort)i_VirtSystemSettings["SettingType"] == 5;
      }

      void RetrieveConfigurationDataRoot(ManagementObject i_VirtSystemSettings)
      {
         try
         {
            // Any failure, including a missing or empty value, is logged with the settings name
            // and swallowed, leaving the field null or empty; Name is already set at this point.
            m_ConfigurationDataRoot = i_VirtSystemSettings["ConfigurationDataRoot"] as string;
            if (string.IsNullOrEmpty(m_ConfigurationDataRoot))
               throw new InvalidOperationException("Failed to retrieve ConfigurationDataRoot.");
         }
         catch (Exception ex)
         {
            StringBuilder err = new StringBuilder();
            err.AppendLine(Name);
            err.AppendLine(ex.ToString());
            Log.Instance.Error(err.ToString());
         }
      }

      List<string> GetSnapshotFilePathes(string snapshotPath, string snapshotGuid)
      {
         // For root R and guid G this yields R\Snapshots\G.xml, R\Snapshots\G\G.bin and
         // R\Snapshots\G\G.vsv.
         return new List<string> { System.IO.Path.Combine(snapshotPath, "Snapshots", snapshotGuid + ".xml"),
                                              System.IO.Path.Combine(snapshotPath, "Snapshots", snapshotGuid, snapshotGuid + ".bin"),
                                              System.IO.Path.Combine(snapshotPath, "Snapshots", snapshotGuid, snapshotGuid + ".vsv") };

      }

      public void AddSnapshotFile(HvVmSnapshotFile file)
      {
         // Recording the file in the shared cache under Key lets later objects for the same disk
         // and server reuse it without querying.
         m_Files.Add(file);
         m_Service.SnapshotFilesCache.Add(Key, file);
      }

      public void RetrieveSnapshotFiles(string vmPath, WMIInvoker cim2)
      {
         // At least one base directory is needed; when both are set, ConfigurationDataRoot takes
         // priority over vmPath.
         if ((string.IsNullOrEmpty(m_ConfigurationDataRoot) && (string.IsNullOrEmpty(vmPath))))
            return;

         if (cim2 == null)
         {
            Log.Instance.Error("RetrieveSnapshotFiles: cim2 invoker is null");
            return;
         }

         // Clearing first keeps a repeated call from duplicating entries, since both the cache hit
         // and the queries append.
         m_Files.Clear();

         // On a cache hit Find appends the cached entries and no WMI query runs.
         if (m_Service.SnapshotFilesCache.Find(Key, ref m_Files))
            return;

         List<string> pathes = GetSnapshotFilePathes(string.IsNullOrEmpty(m_ConfigurationDataRoot) ? vmPath : m_ConfigurationDataRoot, Guid);

         foreach (var f in pathes)
         {
            try
            {
               // Backslashes are doubled because WQL string literals treat a backslash as an
               // escape, so C:\a becomes C:\\a; a file that does not exist returns no rows and
               // adds nothing.
               using (var fileCollection = cim2.Invoke("SELECT * FROM CIM_DataFile WHERE Name='{0}'", new object[] { f.Replace("\\", "\\\\") }))  // wql injection safe
               {
                  foreach (var file in fileCollection)
                  {
                     HvVmSnapshotFile file1 = new HvVmSnapshotFile
                     {
                        Path = f,
                        FileSize = (ulong)file.Properties["FileSize"].Value,
                     };

                     AddSnapshotFile(file1);
                  }
               }
            }
            catch (Exception ex)
            {
               // A failure on one path is logged with that path, and the loop goes on to the
               // remaining paths.
               StringBuilder err = new StringBuilder();
               err.AppendLine(f);
               err.AppendLine(ex.ToString());
               Log.Instance.Error(err.ToString());
            }
         }
      }

      void retrieveVhdIndo(WmiCache i_WmiCache)
      {
         // Lookups slower than one second in total are reported as a warning with their timings.
         var maxTime = new TimeSpan(0, 0, 1);

         // for 2012 we use VirtualHardDiskSettingData
         // https://msdn.microsoft.com/en-us/library/hh850259(v=vs.85).aspx

            if (_virtInvoker.IsV2)
            {
               var t1 = DateTime.UtcNow;
               // V2 setting data supplies MaxInternalSize, ParentPath and Format; the on-disk size
               // comes separately below.
               getDiskXml(i_WmiCache, "GetVirtualHardDiskSettingData", "SettingData");

               XmlDocument doc = new XmlDocument();
               doc.LoadXml(_diskXml);

               MaxInternalSize = long.Parse(getDiskProperty(doc, "MaxInternalSize"));
               ParentPath = getDiskProperty(doc, "ParentPath");
               Format = (HvVhdFormat)int.Parse(getDiskProperty(doc, "Format"));

               var t2 = DateTime.UtcNow;

               bool sizeIsSet = false;
               // Only paths that do not start with a backslash, so not UNC paths such as
               // \\server\share, are sized through CIM_DataFile; empty and UNC paths go straight
               // to the state query.
               if (this.Path.Length > 0 && this.Path[0] != '\\')
               {
                  //UNC path is not accessible from client side
                  try
                  {
                     var fileObj = m_Cim2Invoker.InvokeFirst("SELECT FileSize FROM CIM_DataFile WHERE Name='{0}'", new object[] { this.Path.Replace("\\", "\\\\") });// *Injection safe

                     // WMI boxes FileSize as ulong; unboxing must use that exact type before
                     // narrowing to long.
                     FileSize = (long)(ulong)fileObj.Properties["FileSize"].Value;
                     sizeIsSet = true;
                  }
                  catch
                  {
                     // Any failure, including no matching file, falls back to asking the image
                     // management service for the disk state.
                     sizeIsSet = false;
                  }
               }

               if (!sizeIsSet)
               {
                  // This overwrites _diskXml, so the document is reloaded before FileSize is read.
                  getDiskXml(i_WmiCache, "GetVirtualHardDiskState", "State");

                  doc = new XmlDocument();
                  doc.LoadXml(_diskXml);
                  FileSize = long.Parse(getDiskProperty(doc, "FileSize"));
               }

               var t3 = DateTime.UtcNow;
               if ((t3 - t1) > maxTime)
               {
                  Log.Instance.Warning(string.Format("GetVirtualHardDiskSettingData time: {0}, GetVirtualHardDiskState time: {1}. VHD {2} ({3}).",
                     t2 - t1,
                     t3 - t2,
                     Name,
                     Path));
               }
            }
            else
            {
               var t1 = DateTime.UtcNow;
               // The older single call returns FileSize, MaxInternalSize and ParentPath together;
               // Format keeps its default value.
               getDiskXml(i_WmiCache, "GetVirtualHardDiskInfo", "Info");

               parseDiskInfo(_diskXml);

               var t2 = DateTime.UtcNow;

               if ((t2 - t1) > maxTime)
               {
                  Log.Instance.Warning(string.Format("GetVirtualHardDiskInfo time: {0}. VHD {1} ({2}).",
                     t2 - t1,
                     Name,
                     Path));
               }
            }
      }

      /// <summary>
      /// Calls methodName on the first cached Msvm_ImageManagementService instance with this.Path,
      /// waits for an asynchronous job if one starts, and stores the output parameter outParamName
      /// in _diskXml.
      /// </summary>
      void getDiskXml(WmiCache i_WmiCache, string methodName, string outParamName)
      {
         ManagementBaseObject retValue = null;
         try
         {
            // Resetting first means a failed call cannot leave an earlier call's XML behind.
            _diskXml = null;
            ManagementObject imagingSrv = WMIInvoker.FindFirst(i_WmiCache.CacheGetInstances(_virtInvoker, "Msvm_ImageManagementService"));

            ManagementBaseObject diskParams = imagingSrv.GetMethodParameters(methodName);
            if (this.Path == null)
               throw new Exception("Path is unset");

            diskParams["Path"] = this.Path;
            retValue = imagingSrv.InvokeMethod(methodName, diskParams, null);
         }
         catch (Exception e)
         {
            Log.Instance.Error(e, "Failed to invoke GetVirtualHardDiskInfo of Msvm_ImageManagementService");
            // The exception is rethrown with the original message, or a fixed text when that
            // message is empty.
            throw new Exception(string.IsNullOrEmpty(e.Message) ? "Failed to invoke GetVirtualHardDiskInfo of Msvm_ImageManagementService" : e.Message);
         }

         if (retValue == null)
         {
            // A null result returns with _diskXml still null.
            return;
         }

         uint results = (uint)retValue["ReturnValue"];

         // 0x1000 means the method started a job, and its output becomes valid only after that job
         // completes.
         const uint JobCreated = 0x1000;

         if (results == JobCreated)
         {
            var jobPath = (string)retValue["Job"];
            ManagementObject job = _virtInvoker.GetInstance(jobPath);

            JobState jobState;
            // Up to 9000 rounds of 100 ms sleeps bound the wait at about 900 seconds, plus the
            // time spent refreshing the job.
            int timeout = 9000;
            do
            {
               Thread.Sleep(100);
               // Get reloads the job's properties from WMI; without it JobState would keep its
               // first value.
               job.Get();
               jobState = (JobState)(ushort)job["JobState"];

               if (jobState != JobState.Starting && jobState != JobState.Running)
                  break;
            }
            while (--timeout > 0);

            // This also covers a timeout with the job still Starting or Running, which is reported
            // with the job's error fields.
            if (jobState != JobState.Completed)
            {
               string err = (string)job["ErrorDescription"];
               string errCode = job["ErrorCode"].ToString();
               if (string.IsNullOrEmpty(err))
               {
                  // When the job gives no description, its error code is translated into text.
                  err = getErrorMsgByCode(errCode);
               }

               throw new Exception(string.Format("Failed to get VHD file information {2}. ErrorCode: {0}. ErrorDescription: {1}", errCode, err, this.Path));
            }
         }
         else if (results != 0)
         {
            // Any other nonzero return value fails at once, without a job.
            throw new Exception(string.Format("Failed to get VHD file information {1}. ReturnValue: {0}", results, this.Path));
         }

         // After a completed job, the output is read from the original method result rather than
         // from the job.
         _diskXml = (string)retValue[outParamName];
      }

      string getErrorMsgByCode(string errCode)
      {
         // A code that is not numeric, or not in the table, gives "Unknown"; for example "32769"
         // parses to 0x8001 and gives "Access Denied".
         int code;
         bool parseSuccess = int.TryParse(errCode, out code);
         if (!parseSuccess)
         {
            return "Unknown";
         }

         switch (code)
         {
            case 0x8000: // Failed.
               return "Failed";
            case 0x8001: // Access Denied.
               return "Access Denied";
            case 0x8002: // Not Supported.
               return "Not Supported";
            case 0x8003: // Status is unknown.
               return "Status is unknown";
            case 0x8004: // Timeout.
               return "Timeout";
            case 0x8005: // Invalid parameter.
               return "Invalid parameter";
            case 0x8006: // System is in use.
               return "System is in use";
            case 0x8007: // Invalid state for this operation.
               return "Invalid state for this operation";
            case 0x8008: // Incorrect data type.
               return "Incorrect data type";
            case 0x8009: // System is not available.
               return "System is not available";
            case 0x800A: // Out of memory.
               return "Out of memory";
            case 0x800B: // File Not Found
               return "File Not Found";
            default:
               return "Unknown";
         }
      }

      void parseDiskInfo(string i_DiskInfoXML)
      {
         // Each property is read from the embedded-instance XML; a missing FileSize or
         // MaxInternalSize throws, while a missing ParentPath becomes empty.
         XmlDocument doc = new XmlDocument();
         doc.LoadXml(i_DiskInfoXML);

         FileSize = long.Parse(getDiskProperty(doc, "FileSize"));
         MaxInternalSize = long.Parse(getDiskProperty(doc, "MaxInternalSize"));
         ParentPath = getDiskProperty(doc, "ParentPath");
      }

      string getDiskProperty(XmlDocument doc, string PropName)
      {
         // Selects the text of the VALUE child of the PROPERTY element whose NAME attribute
         // matches; callers pass only fixed property names.
         string xPath = "//PROPERTY[@NAME = '" + PropName + "']/VALUE/child::text()";
         XmlNode node = doc.SelectSingleNode(xPath);

         if (node == null)
         {
            // A missing ParentPath yields an empty string, meaning the disk has no parent; any
            // other missing property throws.
            if (PropName == "ParentPath")
            {
               return "";
            }

            throw new Exception("Invalid VHD disk info XML");
         }

         return node.Value;
      }

      public string Key
      {
         get
         {
            // Combining Guid with the server name keeps cache entries apart across servers, e.g.
            // Guid G on server S gives "G_S".
            return Guid + "_" + _virtInvoker.ServerName;
         }
      }

      public bool IsSnapshot { get; private set; }

      public bool IsCurrentSnapshot { get; set; }

      public long DeltaSizeBytes { get; set; }

      public long DeltaMaxSizeBytes { get; set; }

      public HvVhdFormat Format { get; private set; }

      /// <summary>
      /// Explicit interface member exposing the format enum as its int value.
      /// </summary>
      int IHvVmVhd.Format
      {
         get
         {
            return (int)Format;
         }
      }

      public string Path { get; }

      public string ParentPath { get; private set; }

      public long FileSize { get; private set; }

      public long MaxInternalSize { get; private set; }

      public DateTime CreationTime { get; }

      public string Name { get; }

      public string Guid { get; }

      public IHvVmSnapshotFile[] Files
      {
         get
         {
            // Returns a new array, so callers cannot change the internal list.
            return m_Files.ToArray();
         }
      }

      public IMoRef Datastore { get; set; }

      public int ScsiBus { get; private set; }
      public int ScsiLogicalUnit { get; private set; }
      public string FormattedPath { get; private set; }
   }
}
