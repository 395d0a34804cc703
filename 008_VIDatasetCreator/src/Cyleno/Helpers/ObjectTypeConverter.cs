/*
 * Maps vSphere managed-object type names to VIObjectType values and refines generic folder
 * references into the system folder category they belong to. Init must run first: it clears both
 * lookup tables, reads each datacenter's vmFolder, networkFolder, datastoreFolder and hostFolder
 * properties from the collected data, and records those folders as roots. It then walks the
 * childEntity tree of every root except hostFolder, so each nested folder inherits its root's
 * type. Every public method checks the initialized flag first and throws InvalidOperationException
 * otherwise. Both tables are keyed by the reference's Value string only, so lookups ignore the
 * reference's type field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Data.SqlClient;
using DataSets;
using Utilities;
using VIDatasetCreator;
using System.Threading;
using Cyleno.Visoap;
using ManagedObjectReference = Evteto.Calderex.Vim.ManagedObjectReference;
using ObjectContent = Evteto.Calderex.Vim.ObjectContent;
using DynamicProperty = Evteto.Calderex.Vim.DynamicProperty;

namespace Cyleno.Helpers
{
   public class ObjectTypeConverter
   {
      /// <summary>
      /// Set only after InitSystemFolders returns, so a null argument or a rethrown SQL,
      /// thread-abort or cancellation exception during Init leaves the converter unusable.
      /// </summary>
      private bool isInit = false;
      /// <summary>
      /// Empty until Init runs, so the not-initialized error message starts with a bare space
      /// before its text.
      /// </summary>
      private string debugPrefix = String.Empty; 
      /// <summary>
      /// Root folders taken directly from datacenter properties, keyed by moRef Value; hostFolder
      /// roots are recorded only here.
      /// </summary>
      Dictionary<string, VIObjectType> rootSystemFolders;
      /// <summary>
      /// Every folder reached from a non-host root, including the root itself, mapped to that
      /// root's type.
      /// </summary>
      Dictionary<string, VIObjectType> systemFolders;
      /// <summary>
      /// Source that InitSystemFolders and MarkSubfolders query through TheData; it is kept for the
      /// converter's lifetime.
      /// </summary>
      VICollectedData collectedData;
      

      public ObjectTypeConverter()
      {
         rootSystemFolders = new Dictionary<string, VIObjectType>();
         systemFolders = new Dictionary<string, VIObjectType>();
      }
      public void Init(VICollectedData data)
      {
         if (data == null)
         {
            throw new ArgumentNullException("data", "Argument cannot be null");
         }
         // Clearing lets Init be called again with new data without keeping folder keys from an
         // earlier inventory.
         rootSystemFolders.Clear();
         systemFolders.Clear();
         collectedData = data;
         InitSystemFolders();
         isInit = true;
         debugPrefix = "[ObjectTypeConverter]";
      }
      /// <summary>
      /// Only a type name is given, so folders come back without system-folder refinement; the
      /// moRef overload does that refinement.
      /// </summary>
      public VIObjectType ConvertFromStringToVIObjectType(string strType)
      {
         ThrowNotInitializeException();
         return DataSetViObject.Mob2ViType(strType);
      }

      public VIObjectType ConvertFromMobTypeToVIObjectType(ManagedObjectReference moRef)
      {
         ThrowNotInitializeException();
         if (moRef == null)
         {
            throw new ArgumentNullException("moRef", "Argument cannot be null");
         }
         var result = DataSetViObject.Mob2ViType(moRef.type);
         // Only generic folders are refined; e.g. a Folder moRef whose Value was found under a
         // datacenter's vmFolder returns VirtualMachineFolder.
         if (result == VIObjectType.Folder)
         {
            result = GetFolderType(moRef);
         }
         return result;
      }

      public bool IsRootSystemFolder(ManagedObjectReference folderMoRef)
      {
         ThrowNotInitializeException();
         if (folderMoRef == null)
         {
            throw new ArgumentNullException("folderMoRef", "Argument cannot be null");
         }
         // Matches on Value alone; nested subfolders are in systemFolders, not here, so they
         // return false.
         if (!rootSystemFolders.ContainsKey(folderMoRef.Value))
         {
            return false;
         }
         return true;
      }

      public string ConvertFromVIObjectTypeToMobType(VIObjectType viObjectType)
      {
         ThrowNotInitializeException();
         return DataSetViObject.Vi2MobType(viObjectType);
      }
      /// <summary>
      /// The exception is built before the flag is tested, but it is only logged and thrown when
      /// Init has not completed.
      /// </summary>
      private void ThrowNotInitializeException()
      {
         string errorSting = "ObjectTypeConverter is not initialized. Call Init method first";
         // The format places debugPrefix first, then the message text.
         InvalidOperationException e = new InvalidOperationException(string.Format("{1} {0}", errorSting, debugPrefix));
         if(!isInit)
         {
            BaseLog.WriteError(string.Format("{0} ObjectTypeConverter is not initialized", debugPrefix));
            BaseLog.WriteError(e);
            throw e;
         }
      }
      /// <summary>
      /// systemFolders is checked first; a non-host root is in both tables with the same type, so
      /// the order only matters for host folders, which resolve from rootSystemFolders. A folder
      /// under hostFolder is never marked and stays plain Folder.
      /// </summary>
      private VIObjectType GetFolderType(ManagedObjectReference moRef)
      {
         if (systemFolders.ContainsKey(moRef.Value))
         {
            return systemFolders[moRef.Value];
         }

         if (rootSystemFolders.ContainsKey(moRef.Value))
         {
            return rootSystemFolders[moRef.Value];
         }
         return VIObjectType.Folder;
      }

      /// <summary>
      /// Any exception other than the three rethrown types ends the whole scan: folders already
      /// recorded keep their types, the rest resolve to Folder, and Init still marks the converter
      /// as initialized.
      /// </summary>
      private void InitSystemFolders()
      {
         try
         {
            List<ObjectContent> datacenters = collectedData.TheData.RetrieveContentByType("Datacenter");
            // With no datacenters both tables stay empty and every folder resolves to the generic
            // Folder type.
            if(datacenters == null || datacenters.Count == 0)
            {
               return;
            }
            foreach(var datacenter in datacenters)
            {
               if(datacenter == null || datacenter.obj == null || String.IsNullOrEmpty(datacenter.obj.type) ||
               String.IsNullOrEmpty(datacenter.obj.Value))
               {
                  BaseLog.WriteError(string.Format("{0} InitSystemFolders: one of datacenters is null", debugPrefix));
                  continue;
               }
               // Asks for the four root-folder properties of this datacenter in one call; each
               // returned property holds a folder moRef.
               var folders = collectedData.TheData.RetrieveProperties(datacenter.obj, new string[]{"vmFolder", 
               "networkFolder", "datastoreFolder","hostFolder"});
               if(folders == null || folders.Length == 0)
               {
                  continue;
               }
               BaseLog.WriteDebug("[Folder Retriever] {0} folders collected", folders.Length);
               foreach(var property in folders)
               {
                  if(property == null || property.name == null || property.val == null)
                  {
                     BaseLog.WriteError(string.Format("{0} one of folders is null for datacenter {1}", debugPrefix, 
                     datacenter.obj.Value));
                     continue;
                  }
                  // A val that is not a ManagedObjectReference throws here and is caught by the
                  // outer handler, which stops the scan.
                  ManagedObjectReference folderMor = (ManagedObjectReference)property.val;
                  // Stays Folder for an unrecognised property name, and that folder is still
                  // recorded and walked with the generic type.
                  var rootFolderType = VIObjectType.Folder;
                  switch(property.name)
                  {
                     case "vmFolder": rootFolderType = VIObjectType.VirtualMachineFolder;
                        BaseLog.WriteDebug("[Folder Retriever] vmFolder {0} found", folderMor.Value);
                        break;
                     case "networkFolder": rootFolderType = VIObjectType.NetworkFolder; break;
                     case "datastoreFolder": rootFolderType = VIObjectType.DatastoreFolder; break;
                     case "hostFolder": rootFolderType = VIObjectType.HostFolder; break;
                     default: BaseLog.WriteError(string.Format("{0} unknown folder type for {1}", debugPrefix, 
                     property.name)); break;
                  }
                  // The guard keeps Dictionary.Add from throwing when the same folder Value is
                  // reported twice.
                  if(!rootSystemFolders.ContainsKey(folderMor.Value))
                  {
                     rootSystemFolders.Add(folderMor.Value, rootFolderType);
                     BaseLog.WriteDebug("[Folder Retriever] vmFolder {0} added to rootSystemFolders collection",
                        folderMor.Value);
                  }
                  // Host folders are recorded as roots only; their subfolders are not walked.
                  if(rootFolderType != VIObjectType.HostFolder)
                  {
                     MarkSubfolders(folderMor, rootFolderType);
                  }
               }
            }            
         }
         catch(Exception ex)
         {
            BaseLog.WriteError(string.Format("{0} InitSystemFolders: all folders will have Folder type by default", 
               debugPrefix));
            BaseLog.WriteError(ex);
            // These propagate so database failures, thread aborts and cancellations stop the
            // caller; all other exceptions are only logged.
            if (ex is SqlException ||
                ex is ThreadAbortException ||
                ex is OperationCanceledException)
            {
               throw;
            }
         }
      }

      /// <summary>
      /// Depth-first walk: records parentFolder with the root type, then recurses into every child
      /// whose type is Folder; children of other types are ignored.
      /// </summary>
      private void MarkSubfolders(ManagedObjectReference parentFolder, VIObjectType parentFolderType)
      {
         if(parentFolder == null)
         {
            return;
         }
         // An already-recorded folder keeps its first type, but the child walk below still runs
         // for it.
         if(!systemFolders.ContainsKey(parentFolder.Value))
         {
            systemFolders.Add(parentFolder.Value, parentFolderType);
            BaseLog.WriteDebug("[Folder Retriever] {1} {0} added to systemFolders collection",
               parentFolder.Value, parentFolderType.ToString());
         }
         try
         {
            // Only the first returned property is read, and its value is cast to an array of child
            // moRefs.
            var childEntities = collectedData.TheData.RetrieveProperties(parentFolder, "childEntity");
            if(childEntities != null && childEntities.Length != 0 && childEntities[0].val != null)
            {
               BaseLog.WriteDebug("[Folder Retriever] {1} {0} has child entities",
               parentFolder.Value, parentFolderType.ToString());
               foreach(var mob in (ManagedObjectReference[])childEntities[0].val)
               {
                  if(mob != null)
                  {
                     BaseLog.WriteDebug("[Folder Retriever] {0} has child with type {1}", parentFolder.Value, mob.type);
                     // The comparison is case-insensitive and culture-invariant, so a child typed
                     // folder or FOLDER is also walked.
                     if(String.Compare(mob.type, "Folder", true, CultureInfo.InvariantCulture) == 0)
                     {
                        MarkSubfolders(mob, parentFolderType);                        
                     }
                  }
               }
            }            
         }
         catch(Exception ex)
         {
            // Each recursion level has its own handler, so a failure in one subtree is logged and
            // the parent's loop goes on to the next sibling.
            BaseLog.WriteError(string.Format("{0} error in marking child folders for parent folder: {1}", debugPrefix, 
               parentFolder.Value ?? String.Empty));
            BaseLog.WriteError(ex);
            if (ex is SqlException ||
               ex is ThreadAbortException ||
               ex is OperationCanceledException)
            {
               throw;
            }             
         }
      }
   }
}
