/*
 * Collects each host's multipath LUN policies and hands them to the context as LUN key, host name
 * and policy. ProcessEntities filters a list down to host systems and calls Export for each.
 * Export checks the CollectMultiPathInfo setting and finds the host's name,
 * ExportHostLunPolicyInfo finds the configManager property, and ExportLunPolicyInfo reads
 * storageDeviceInfo from the host's storage system and walks multipathInfo.lun.
 * GetHumanReadablePolicyValue turns policy names into readable text. Errors are logged and skipped
 * at each level, except SQL, thread-abort and cancellation exceptions, which are rethrown.
 */
using System;
using System.Collections.Generic;
using Utilities;
using DataSets;
using Cyleno.Helpers;
using Microsoft.Data.SqlClient;
using System.Threading;
using Cyleno.Visoap;
using ObjectContent = Evteto.Calderex.Vim.ObjectContent;
using DynamicProperty = Evteto.Calderex.Vim.DynamicProperty;

namespace VIDatasetCreator
{
    public class LunPolicyExporter
    {
        private VIContext _context;
        public LunPolicyExporter(VIContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Export's return value is ignored here, so a host that fails is only visible in the log.
        /// </summary>
        public void ProcessEntities(List<ObjectContent> list)
        {
            foreach (ObjectContent item in list)
            {
                // process only hostSystems
                if (VITypeHelper.IsHostSystem(item.obj))
                {
                    Export(item);
                }
            }
        }

        /// <summary>
        /// Returns true when the setting is off or the export ran, and false when a non-fatal
        /// exception was caught.
        /// </summary>
        public bool Export(ObjectContent host)
        {
           // The key is made before the setting check because the disabled-setting warning names
           // it.
           var hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(host.obj);
           if (!ReporterRegistrySettings.CollectMultiPathInfo)
           {
              BaseLog.WriteWarn("CollectMultiPathInfo disabled for host {0}", hostKey);
              return true;
           }
            try
            {
                // Stays empty if the host has no name property, and the policies are then recorded
                // with an empty host name.
                String hostName = "";
                foreach (var item in host.propSet)
                {
                   if (item == null)
                   {
                      BaseLog.WriteWarn("host.propSet. DynamicProperty is null");
                      continue;
                   }
                   if (item.name == "name")
                   {
                      hostName = (string)item.val;
                      break;
                   }
                }

                ExportHostLunPolicyInfo(host, hostName);
            }
            catch(Exception ex)
            {
                BaseLog.WriteLog(ex);
               if (ex is SqlException ||
                   ex is ThreadAbortException ||
                   ex is OperationCanceledException)
               {
                  throw;
               }
                return false;
            }
            return true;

        }
        /// <summary>
        /// Scans the property set for configManager and exports from the first one found; a failed
        /// cast is logged and the scan goes on to later properties.
        /// </summary>
        private void ExportHostLunPolicyInfo(ObjectContent host, string hostName)
        {
            if (host == null || host.propSet == null || host.propSet.Length == 0)
            {
                BaseLog.WriteError("VIHostExporter.ExportHostMultipathInfo: host is null or propSet is empty");
                return;
            }
            foreach (var p in host.propSet)
            {
               if (p == null)
               {
                  BaseLog.WriteWarn("host.propSet. DynamicProperty is null");
                  continue;
               }
                try
                {
                   if (string.Compare(p.name, "configManager") == 0)
                    {
                        ExportLunPolicyInfo((Evteto.Calderex.Vim.HostConfigManager)p.val, host.obj, hostName);
                        break;
                    }
                }
                catch (Exception ex)
                {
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

        private void ExportLunPolicyInfo(Evteto.Calderex.Vim.HostConfigManager hostConfigManager, 
                                                Evteto.Calderex.Vim.ManagedObjectReference hostMoRef, string hostName)
        {
           if (!ReporterRegistrySettings.CollectMultiPathInfo)
           {
              BaseLog.WriteWarn("CollectMultiPathInfo disabled");
              return;
           }
           if (hostConfigManager == null || hostConfigManager.storageSystem == null || hostMoRef == null)
            {
                return;
            }
            // Separate query for storageDeviceInfo on the host's storage system moRef; only the
            // first property in the result is used.
            DynamicProperty[] propSet = _context.GetObjectProperties(hostConfigManager.storageSystem, new string[] { "storageDeviceInfo" });
            if (propSet == null || propSet.Length == 0)
            {
                return;
            }
            try
            {
                if (propSet[0] == null || propSet[0].val == null)
                {
                    return;
                }
                Evteto.Calderex.Vim.HostStorageDeviceInfo hostStorage = (Evteto.Calderex.Vim.HostStorageDeviceInfo)propSet[0].val;
                if (hostStorage.multipathInfo == null || hostStorage.multipathInfo.lun == null)
                {
                   return;
                }
                foreach (var lun in hostStorage.multipathInfo.lun)
                {
                   if (lun == null)
                   {
                      BaseLog.WriteWarn("ExportMultiPathInfo storageDeviceInfo.multipathInfo.lun. HostMultipathInfoLogicalUnit is null");
                      continue;
                   }
                    // Per-LUN try: one malformed LUN, for example with a null policy, is logged
                    // and the loop moves to the next; fatal types pass up to the outer handler,
                    // which logs them again and rethrows.
                    try
                    {
                        _context.ObjectKeyGenerator.GenerateHostMultipathInfoLogicalUnitKey(lun, hostMoRef);
                        string policy = GetHumanReadablePolicyValue(lun);
                        // The policy is stored under the SCSI disk key built from lun.lun and the
                        // host moRef, not under a LUN key.
                        string lunUuid = _context.ObjectKeyGenerator.KeyGenerator.GenerateHostScsiDiskKey(lun.lun, hostMoRef);
                        _context.AddLunPolicy(lunUuid, hostName, policy);
                    }
                    catch (Exception ex)
                    {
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
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
               if (ex is SqlException ||
                   ex is ThreadAbortException ||
                   ex is OperationCanceledException)
               {
                  throw;
               }
            }
        }

        /// <summary>
        /// Case-insensitive match of three known path-selection names; e.g. vmw_psp_rr returns
        /// Round Robin, while any other value comes back unchanged. A null lun or lun.policy
        /// throws.
        /// </summary>
        public static string GetHumanReadablePolicyValue(Evteto.Calderex.Vim.HostMultipathInfoLogicalUnit lun)
        {
            string policy = lun.policy.policy;
            if (string.Compare("VMW_PSP_FIXED", lun.policy.policy, true) == 0)
            {
                policy = "Fixed";
            }
            else if (string.Compare("VMW_PSP_RR", lun.policy.policy, true) == 0)
            {
                policy = "Round Robin";
            }
            else if (string.Compare("VMW_PSP_MRU", lun.policy.policy, true) == 0)
            {
                policy = "Most Recently Used";
            }
            return policy;
        }
    }
}
