/*
 * Writes host profiles from the context into the dataset in two passes. Export adds each profile
 * as a HostProfile object, links it under the server's own object key and to every attached host,
 * and stores its dates, name, description and enabled flag. ExportHostProfileProperties then reads
 * each profile's compliance results and, for entities already present in the dataset, stores
 * compliance status, last check time and failure messages, so it depends on those entities having
 * been added first. Nested try blocks keep one bad profile, result or failure from stopping the
 * rest; only SQL, thread-abort and cancellation exceptions escape.
 */
using System;
using Microsoft.Data.SqlClient;
using DataSets;
using Utilities;
using System.Threading;
using Cyleno.Visoap;
using Cyleno.Helpers;
using Evteto.Calderex.Vim;

namespace VIDatasetCreator
{
    public class VIHostProfileExporter
    {
        private VIContext _context;
        /// <summary>
        /// Read through the context on each access, so it reflects the context's current Info.
        /// </summary>
        private Cyleno.Visoap.VIInfo _info
        {
            get
            {
                return _context.Info;
            }
        }
        private const string nonCompliantString = "nonCompliant";
        /// <summary>
        /// Exact, case-sensitive status value that suppresses failure export; any other non-empty
        /// status allows it.
        /// </summary>
        private const string compliantString = "compliant";
        public VIHostProfileExporter(VIContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Does nothing unless the context has at least one profile and server info; profiles are
        /// written one by one, each in its own try.
        /// </summary>
        public void Export()
        {
            if(_context != null && _context.HostProfiles != null && _context.HostProfiles.Count > 0 &&
               _info != null)
            {
                foreach(Cyleno.Visoap.HostProfile profile in _context.HostProfiles)
                {
                  try
                  {
                     // The server's HostName is required for every profile, so an empty HostName
                     // skips all of them, each with its own warning.
                     if(profile == null || profile.Mor == null || profile.Mor.Value == null ||
                     String.IsNullOrEmpty(profile.Name) || String.IsNullOrEmpty(_info.HostName))
                     {
                        BaseLog.WriteWarn("VIHostProfileExporter.Export: HostProfile is null or name is empty or HostName is empty");
                        continue;
                     }
                     // The key built from the profile moRef is reused below for the link and for
                     // every property of this profile.
                     string profileRefKey = _context.ObjectKeyGenerator.GenerateHostProfileKey(profile.Mor);
                     _context.mDSProxy.AddObject(profileRefKey, VIObjectType.HostProfile, profile.Name);
                     // The server's object key is linked as a Folder-typed parent of the profile.
                     _context.mDSProxy.AddLinkProperty(_info.ObjectKey,
                       profileRefKey, VIObjectType.Folder, VIObjectType.HostProfile);
                     // Each attached entity gets a HostProfile-to-HostSystem link keyed by its
                     // moRef; a failing link is logged and the remaining entities are still
                     // linked.
                     if(profile.AttachedEntities != null && profile.AttachedEntities.Length > 0)
                     {
                        foreach(var attachedEntity in profile.AttachedEntities)
                        {
                           try
                           {
                              if(attachedEntity != null && attachedEntity.Value != null)
                              {
                                 _context.mDSProxy.AddLinkProperty(profileRefKey, _context.ObjectKeyGenerator.GenerateMoRefKey(attachedEntity),
                                    VIObjectType.HostProfile, VIObjectType.HostSystem);
                              }
                              else
                              {
                                 BaseLog.WriteWarn("VIHostProfileExporter.Export: one of profile.AttachedEntities is null");
                              }
                           }
                           catch (Exception ex1)
                           {
                              BaseLog.WriteError(ex1);
                              if (ex1 is SqlException ||
                              ex1 is ThreadAbortException ||
                              ex1 is OperationCanceledException)
                              {
                                 throw;
                              }
                           }
                        }
                     }
                     _context.mDSProxy.AddProperty(profileRefKey, VIPropType.VI_DateCreated, 
                     StringHelper.GetNotSetString(profile.DateCreated));
                     _context.mDSProxy.AddProperty(profileRefKey, VIPropType.VI_DateModified, 
                     StringHelper.GetNotSetString(profile.DateModified));
                     _context.mDSProxy.AddProperty(profileRefKey, VIPropType.VI_Name, StringHelper.GetNotSetString(profile.Name));
                     // Description comes from the config's annotation field; description and
                     // enabled are both skipped with a warning when ConfigInfo is absent.
                     if(profile.ConfigInfo != null)
                     {
                        _context.mDSProxy.AddProperty(profileRefKey, VIPropType.VI_Description, 
                        StringHelper.GetNotSetString(((Evteto.Calderex.Vim.ProfileConfigInfo)profile.ConfigInfo).annotation));
                        _context.mDSProxy.AddProperty(profileRefKey, VIPropType.VI_Enabled, 
                           StringHelper.GetNotSetString(((Evteto.Calderex.Vim.ProfileConfigInfo)profile.ConfigInfo).enabled));
                     }
                     else
                     {
                        BaseLog.WriteWarn("VIHostProfileExporter.Export: profile.ConfigInfo is null ");
                     }
                  }
                  catch(Exception ex)
                  {
                     // Properties written before the failure stay in the dataset, and the loop
                     // continues with the next profile.
                     BaseLog.WriteError(string.Format("VIHostProfileExporter.Export: export HostProfile {0} error occurred",
                     profile.Name));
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
        /// <summary>
        /// Has the same preconditions as Export but writes to the checked entities, not to profile
        /// objects.
        /// </summary>
        public void ExportHostProfileProperties()
        {
            if(_context != null && _context.HostProfiles != null && _context.HostProfiles.Count > 0 &&
               _info != null)
            {
                foreach(Cyleno.Visoap.HostProfile profile in _context.HostProfiles)
                {
                    try
                    {
                        // A null profile throws here and is caught by the per-profile handler
                        // below, so the loop moves on.
                        if (profile.ComplianceResults != null && profile.ComplianceResults.Count > 0)
                        {
                            foreach(var complianceResult in profile.ComplianceResults)
                            {                                
                                try
                                {
                                    if (complianceResult == null || complianceResult.entity == null ||
                                    String.IsNullOrEmpty(complianceResult.entity.Value))
                                    {
                                        BaseLog.WriteWarn("VIHostProfileExporter.Export: ComplianceResult is null or entity is null");
                                        continue;
                                    }
                                    var entityKey = _context.ObjectKeyGenerator.GenerateMoRefKey(complianceResult.entity);
                                    // Results for entities not yet in the dataset are dropped
                                    // without a warning, so those entities must be exported before
                                    // this runs.
                                    if (_context.mDSProxy.GetObjectByKey(entityKey) == null)
                                    {
                                       continue;                                        
                                    }
                                    _context.mDSProxy.AddProperty(entityKey,
                                        VIPropType.VI_ComplianceStatus,
                                        StringHelper.GetNotSetString(complianceResult.complianceStatus));
                                    _context.mDSProxy.AddProperty(entityKey,
                                        VIPropType.VI_LastChecked,
                                        StringHelper.GetNotSetString(complianceResult.checkTime));
                                    // Failures are written only when the status is non-empty and
                                    // not exactly compliant; e.g. nonCompliant with two failures
                                    // adds two messages, while a compliant result never gets
                                    // messages.
                                    if (!String.IsNullOrEmpty(complianceResult.complianceStatus) &&
                                    complianceResult.complianceStatus != compliantString && 
                                   complianceResult.failure != null && complianceResult.failure.Length != 0)
                                    {
                                        foreach(var complianceFailure in complianceResult.failure)
                                        {
                                            try
                                            {
                                                if (complianceFailure != null &&
                                                    !String.IsNullOrEmpty(complianceFailure.failureType) &&
                                                    complianceFailure.message != null)
                                                {
                                                    // The message text is passed both as the key
                                                    // argument and as the value; failureType is only
                                                    // checked for being non-empty.
                                                    _context.mDSProxy.AddPropertyEx(entityKey,
                                                            StringHelper.GetNotSetString(complianceFailure.message.message),
                                                            VIPropType.VI_FailureMessage,
                                                            StringHelper.GetNotSetString(complianceFailure.message.message), false);
                                                }
                                                else
                                                {
                                                    BaseLog.WriteWarn("VIHostProfileExporter.Export: "+
                                                    "ComplianceFailure is null or type is null or message is null");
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
                                }
                                catch (Exception ex)
                                {
                                    // Per-result handler: a failing result is logged and the next
                                    // result for this profile is processed.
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
        }
    }
}
