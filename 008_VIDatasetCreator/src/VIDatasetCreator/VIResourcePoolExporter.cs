/*
 * Reads every property of one resource pool or vApp managed object through the shared context and
 * writes object, property and link records for it into the context's dataset proxy, all under one
 * key built from the object reference. Export walks the property list once and branches on each
 * property's name. The summary supplies pool settings and, for vApps, vApp state. The name creates
 * the object record. For vApps, vAppConfig supplies the per-entity start and stop settings. The
 * exporter keeps no state of its own beyond the context, and each step logs its own failures but
 * lets SQL errors, thread aborts and cancellation escape.
 */
using System;
using Cyleno.Visoap;
using Cyleno.Helpers;
using DataSets;
using DBReporter.DTO;
using Evteto.Calderex.Vim;
using Utilities;

namespace VIDatasetCreator
{
   public class VIResourcePoolExporter
   {  
      #region private members

      /// <summary>
      /// Used twice as a factor to turn a megabyte count into bytes (1024 × 1024).
      /// </summary>
      private const long _KB = 1024L;

      VIContext _context;

      /// <summary>
      /// Context info, passed on only to the shared VM config export for vApps.
      /// </summary>
      private VIInfo _info
      {
         get
         { 
            return _context.Info;
         }
      }
   
      #endregion

      #region constructor

      public VIResourcePoolExporter(VIContext context)
      {
         _context = context;
      }


      #endregion

      #region public methods

      /// <summary>
      /// Exports one resource pool or vApp in a single pass over all of its properties, then writes
      /// type, parent and reference records. A failure on one property is logged and the loop moves
      /// on to the next property, so a partial record can still be written.
      /// </summary>
      public void Export(Evteto.Calderex.Vim.ManagedObjectReference moRef)
      {
         // Decides the object type for the record and whether the vApp-only branches run.
         bool isVirtualApp = VITypeHelper.IsVirtualApp(moRef);
         // Every record for this object, including the per-entity records below, is attached to
         // this key.
         string key = _context.ObjectKeyGenerator.GenerateMoRefKey(moRef); 

         DynamicProperty[] properties = _context.GetAllObjectProperties(moRef);

         foreach (DynamicProperty property in properties)
         {
            try
            {
               if (property.name == "summary")
               {
                  // vApp extras are written before the pool fields, so they survive even if the
                  // pool part of the same summary fails.
                  if (isVirtualApp && property.val is VirtualAppSummary)
                  {
                     VirtualAppSummary vaSummary = (VirtualAppSummary)property.val;

                     _context.mDSProxy.AddProperty(key, VIPropType.vApp_InstallBoot, 
                        StringHelper.GetYesNoNotSetStringByBool(vaSummary.installBootRequiredSpecified, vaSummary.installBootRequired));
                     _context.mDSProxy.AddProperty(key, VIPropType.vApp_State, 
                        vaSummary.vAppStateSpecified ? vaSummary.vAppState.ToString() : StringHelper.NOT_SET);

                     ExporterHelper.ExportProductInfo(key, vaSummary.product, _context.mDSProxy);
                  }

                  // This cast runs for every summary, vApps included. If the value is of any other
                  // type it throws into the catch below, and none of the pool fields that follow
                  // are written for that summary.
                  ResourcePoolSummary summary = (ResourcePoolSummary)property.val;

                 _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_Name,
                    StringHelper.GetNotSetString(summary.name));

                 // The helper's result is used here only to detect the not-set case. Any other
                 // result is replaced below by a byte count.
                 string vMemoryMB = StringHelper.GetYesNoNotSetStringByBool(summary.configuredMemoryMBSpecified, summary.configuredMemoryMB);
                  
                  if (vMemoryMB != StringHelper.NOT_SET)
                  {
                     // Megabytes are stored as bytes, e.g. 512 × 1024 × 1024 = 536870912.
                     vMemoryMB = (summary.configuredMemoryMB * _KB * _KB).ToString();
                  }

                 _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_Memory, 
                  vMemoryMB);

                 _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_OverallStatus,
                    summary.runtime.overallStatus.ToString());

                 // A null config is skipped inside the callee, and its failures are handled there
                 // rather than in this loop.
                 ExportResourceConfigSpec(key, summary.config);
                  
               }
               else if (property.name == "name")
               {   
                  // The object record is created only when the name property is reached, with its
                  // type chosen by the vApp check above.
                  _context.mDSProxy.AddObject(key, (isVirtualApp ? VIObjectType.VirtualApp : VIObjectType.ResourcePool), 
                     property.val.ToString());
                  _context.mDSProxy.AddProperty(key, VIPropType.Name, 
                     property.val.ToString());
                  _context.mDSProxy.AddProperty(key, VIPropType.MoRef, 
                     moRef.Value);

               }

               // This is a separate check rather than another else branch, because vAppConfig is a
               // distinct property name that only vApps export.
               if (isVirtualApp)
               {
                  if (property.name == "vAppConfig")
                  {
                     VAppConfigInfo vAppConfig = (VAppConfigInfo)property.val;
                     ExportVAppConfigInfo(key, moRef, vAppConfig);
                  }
               }
            }
            catch (Exception ex)
            {
               BaseLog.WriteError(string.Format("VIResourcePool.Export: export error occurred for ResourcePool or vApp {0}", key));
               BaseLog.WriteError(ex);

               // Only these three exception types abort the export. Every other exception is
               // logged and swallowed so the remaining properties are still processed.
               if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                   (ex is System.Threading.ThreadAbortException) ||
                   (ex is OperationCanceledException))
               {
                  throw;
               }
            }
         }

         // Runs after the loop whatever happened to the individual properties, inside its own try
         // so that a lookup failure here is logged the same way.
         try
         {
            _context.mDSProxy.AddProperty(key, VIPropType.Type,
                                    _context.GetObjectType(moRef));
            _context.mDSProxy.AddProperty(key, VIPropType.Parent,
                                          _context.GetObjectParentName(moRef));
            _context.mDSProxy.AddProperty(key, VIPropType.MoRef, moRef.Value);
         }
         catch (Exception ex)
         {
            BaseLog.WriteError(string.Format("VIResourcePool.Export: export error occurred for ResourcePool or vApp {0}", key));
            BaseLog.WriteError(ex);

            if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                (ex is System.Threading.ThreadAbortException) ||
                (ex is OperationCanceledException))
            {
               throw;
            }
         }
      }


      #endregion

      #region private methods

      /// <summary>
      /// Writes the vApp annotation and one linked child object for each entity config, then passes
      /// the whole config to the shared VM config export. An empty key or any null argument writes
      /// nothing at all.
      /// </summary>
      private void ExportVAppConfigInfo(string objectKey, Evteto.Calderex.Vim.ManagedObjectReference moRef, VAppConfigInfo vAcInfo)
      {
         if (string.IsNullOrEmpty(objectKey) || 
             (moRef == null) || 
             (vAcInfo == null))
         {
            return;
         }

         _context.mDSProxy.AddProperty(objectKey, VIPropType.vApp_Annotation, 
            StringHelper.GetNotSetString(vAcInfo.annotation));

         if (vAcInfo.entityConfig != null)
         {
            // A 1-based sequence number that goes into each child key, making the keys of entities
            // in the same vApp distinct.
            int counter = 1;
            foreach (VAppEntityConfigInfo vAppEntityConfig in vAcInfo.entityConfig)
            {
               try
               {
                  string vAppEntityConfigInfoKey = _context.ObjectKeyGenerator.GenerateVAppEntityConfigInfoKey(vAcInfo, moRef, counter);
                  // Drops the first HostName.Length + 1 characters of the key, i.e. the
                  // generator's host name plus one separator character, to form the display name.
                  string vAppEntityConfigInfoName = vAppEntityConfigInfoKey.Substring(_context.ObjectKeyGenerator.HostName.Length + 1);

                  _context.mDSProxy.AddObject(vAppEntityConfigInfoKey, VIObjectType.VAppEntityConfigInfo,
                     vAppEntityConfigInfoName);
                  // Links the child to its vApp so the entity appears under that vApp in the
                  // dataset.
                  _context.mDSProxy.AddLinkProperty(objectKey, vAppEntityConfigInfoKey, VIObjectType.VirtualApp, VIObjectType.VAppEntityConfigInfo);

                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_StartAction, vAppEntityConfig.startAction);
                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_StopAction, vAppEntityConfig.stopAction);

                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_StartDelay,
                     StringHelper.GetYesNoNotSetStringByBool(vAppEntityConfig.startDelaySpecified, vAppEntityConfig.startDelay));
                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_StopDelay,
                     (vAppEntityConfig.stopDelaySpecified ? vAppEntityConfig.stopDelay.ToString() : StringHelper.NOT_SET));
                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_StartOrderDelay,
                     (vAppEntityConfig.startOrderSpecified ? vAppEntityConfig.startOrder.ToString() : StringHelper.NOT_SET));
                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_Tag, vAppEntityConfig.tag);
                  _context.mDSProxy.AddProperty(vAppEntityConfigInfoKey, VIPropType.vAppEntityConfigInfo_WaitingForGuest,
                     vAppEntityConfig.waitingForGuestSpecified ? vAppEntityConfig.waitingForGuest.ToString() : StringHelper.NOT_SET);
                  // The counter advances only after every write for the entity has succeeded. If
                  // an entity fails, its number is reused by the next one.
                  counter++;
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError(string.Format("VIResourcePool.ExportVAppConfigInfo: export VAppEntityConfigInfo error occurred for vApp {0}",
                     objectKey));
                  BaseLog.WriteError(ex);

                  if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                        (ex is System.Threading.ThreadAbortException) ||
                        (ex is OperationCanceledException))
                  {
                     throw;
                  }
               }
            }
         }

         // Runs even when there are no entity configs or some of them failed.
         ExporterHelper.ExportVMConfigInfo(_context, objectKey, VIObjectType.VirtualApp, moRef, vAcInfo, _context.mDSProxy, _info);
      }

      /// <summary>
      /// Writes the CPU and memory allocation settings of a pool's config spec. A null spec writes
      /// nothing.
      /// </summary>
      private void ExportResourceConfigSpec(string key, ResourceConfigSpec configSpec)
      {

         if (configSpec != null)
         {
            // All the writes share one try, so the first failure stops the rest while leaving
            // earlier properties already added.
            try
            {
               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_ConfigVersion, configSpec.changeVersion);
               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_LastConfigChange,
                  configSpec.lastModifiedSpecified ? configSpec.lastModified.ToString() : StringHelper.NOT_SET);

               // A shares level whose integer value is negative is written as not set. Otherwise
               // the enum name is written.
               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_CPULevel,
                  (int)configSpec.cpuAllocation.shares.level >= 0 ? configSpec.cpuAllocation.shares.level.ToString() : StringHelper.NOT_SET);

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_CPUShares,
                  StringHelper.GetGreaterSetString(configSpec.cpuAllocation.shares.shares));

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_CPUReservation,
                  StringHelper.GetGreaterSetString(configSpec.cpuAllocation.reservation));

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_CPULimit,
                  StringHelper.GetGreaterSetString(configSpec.cpuAllocation.limit));

               // Expandable reservation is written as the plain bool text, with no not-set
               // handling.
               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_ExpandableReservation,
                  configSpec.cpuAllocation.expandableReservation.ToString());

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_MemoryLevel,
                  (int)configSpec.memoryAllocation.shares.level >= 0 ? configSpec.memoryAllocation.shares.level.ToString() : StringHelper.NOT_SET);

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_MemoryShares, 
                  StringHelper.GetGreaterSetString(configSpec.memoryAllocation.shares.shares));

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_MemoryReservation, 
                  StringHelper.GetGreaterSetString(configSpec.memoryAllocation.reservation));

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_MemoryLimit, 
                  StringHelper.GetGreaterSetString(configSpec.memoryAllocation.limit));

               _context.mDSProxy.AddProperty(key, VIPropType.ResourcePool_MemoryExpandableReservation, 
                  configSpec.memoryAllocation.expandableReservation.ToString());
            }
            catch (Exception ex)
            {
               BaseLog.WriteError(string.Format("VIResourcePool.ExportResourceConfigSpec: export config spec error occurred for ResourcePool {0}", 
                  key));
               BaseLog.WriteError(ex);

               if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                (ex is System.Threading.ThreadAbortException) ||
                (ex is OperationCanceledException))
               {
                  throw;
               }
            }
         }
      }


      #endregion
   }
}
