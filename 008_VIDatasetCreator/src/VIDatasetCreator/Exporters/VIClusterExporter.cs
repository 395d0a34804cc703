/*
 * Writes one cluster's configuration into the dataset proxy as properties under the cluster's
 * generated object key. Export is the entry point. It reads the cluster's configuration,
 * configurationEx, parent and summary properties through the context, one after another. HA/DRS
 * state and DRS rules come from the configuration, and DPM settings come from configurationEx.
 * Each configuration read is also recorded in the context's shared cluster-configuration list. A
 * failure at any step stops the remaining steps for that cluster and is logged and swallowed,
 * except database and cancellation exceptions, which propagate.
 */
using System;
using Utilities;
using Cyleno.Visoap;
using Cyleno.Helpers;
using DataSets;
using Evteto.Calderex.Vim;

namespace VIDatasetCreator.Exporters
{
    public class VIClusterExporter
    {
        /// <summary>
        /// Shared export context that supplies the property reader, the key generator, the dataset
        /// proxy that receives every property, and the list of cluster configurations collected so
        /// far.
        /// </summary>
        private VIContext _context;

        public VIClusterExporter(VIContext context)
        {
            _context = context;
        }

        private VIInfo _info => _context.Info;

        #region private methods

        /// <summary>
        /// Writes the VM swap placement, the DPM mode and the DPM host power action rate from the
        /// extended configuration. The early return when dpmConfigInfo is null covers all three
        /// properties, so the swap directory is also left out in that case, even though it is read
        /// from cciEx itself.
        /// </summary>
        private void exportClusterDpmConfigInfo(string clusterObjectKey, ClusterConfigInfoEx cciEx)
        {
            if (cciEx.dpmConfigInfo == null)
                return;

            _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.DefaultVmSwapDirectory,
                StringHelper.GetNotSetString(cciEx.vmSwapPlacement));

            // DPMModeConverter combines the default DPM behaviour with the enabled flag into a
            // single mode string.
            _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDpmMode,
                DPMModeConverter.GetDPMModeString(cciEx.dpmConfigInfo.defaultDpmBehavior,
                    cciEx.dpmConfigInfo.enabled));

            _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDpmRate,
                StringHelper.GetNotSetString(cciEx.dpmConfigInfo.hostPowerActionRate));
        }

        /// <summary>
        /// HA and DRS state is always written, either as "enabled" or "disabled". A configuration
        /// without DRS data is treated as DRS disabled.
        /// </summary>
        public void ExportClusterComputeResourceHAandDRSInfo(string clusterObjectKey, ClusterConfigInfo cci)
        {
            // The default VM isolation response and restart priority are written only when default
            // VM settings exist and each value is non-empty. They are written whether or not HA is
            // enabled.
            if (cci.dasConfig?.defaultVmSettings != null)
            {
                if (!String.IsNullOrEmpty(cci.dasConfig.defaultVmSettings.isolationResponse))
                    _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDefVMRespIsolation,
                        cci.dasConfig.defaultVmSettings.isolationResponse);

                if (!String.IsNullOrEmpty(cci.dasConfig.defaultVmSettings.restartPriority))
                    _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDefVMRestartPriority,
                        cci.dasConfig.defaultVmSettings.restartPriority);
            }

            if ((cci.dasConfig != null) && (cci.dasConfig.enabled))
            {
                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineHa, "enabled");

                // A false admissionControlEnabled maps to the "allow" wording and true maps to "do
                // not allow". The failover level is written only while HA is enabled.
                if (!cci.dasConfig.admissionControlEnabled)
                {
                    _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineAdmissionControl,
                        "Allow constraint violations");
                }
                else
                {
                    _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineAdmissionControl,
                        "Do not allow constraint violations");
                }

                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineHaFailoverLevel,
                    cci.dasConfig.failoverLevel.ToString());
            }
            else
            {
                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineHa, "disabled");
            }

            if ((cci.drsConfig != null) && (cci.drsConfig.enabled))
            {
                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrs, "enabled");
                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsMode,
                    cci.drsConfig.defaultVmBehavior.ToString());

                // vmotionRate values 1 to 5 map to the five recommendation thresholds; for
                // example, 3 writes the three-star text. Any other value writes no migration rate
                // property, while DRS is still reported as enabled.
                switch (cci.drsConfig.vmotionRate)
                {
                    case 1:
                        _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsVMigrationRate,
                            "Apply all recommendations");
                        break;
                    case 2:
                        _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsVMigrationRate,
                            "Apply recommendations with two or more stars");
                        break;
                    case 3:
                        _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsVMigrationRate,
                            "Apply recommendations with three or more stars");
                        break;
                    case 4:
                        _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsVMigrationRate,
                            "Apply recommendations with four or more stars");
                        break;
                    case 5:
                        _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrsVMigrationRate,
                            "Apply only five-star recommendations");
                        break;
                }
            }
            else
            {
                _context.mDSProxy.AddProperty(clusterObjectKey, VIPropType.ClusterMachineDrs, "disabled");
            }
        }

        /// <summary>
        /// Writes each DRS rule as a set of indexed properties under the cluster, using the rule
        /// key as the sub-key and a 1-based position i. i advances only for non-null rules, so
        /// positions stay contiguous: rules [A, null, B] get positions 1 and 2.
        /// </summary>
        private void ExportClusterComputeResourceDRSRules(string clusterObjectKey, ClusterConfigInfo cci)
        {
            var i = 1;
            if (cci.rule != null)
            {
                foreach (var rule in cci.rule)
                {
                    if (rule == null)
                        continue;

                    var ruleKey = rule.key.ToString();
                    _context.mDSProxy.AddPropertyEx(clusterObjectKey, ruleKey, VIPropType.ClusterMachineDrsVMRuleName, i,
                        rule.name);

                    _context.mDSProxy.AddPropertyEx(clusterObjectKey, ruleKey, VIPropType.ClusterMachineDrsVMRuleStatus, i,
                        rule.enabled.ToString());

                    ManagedObjectReference[] listVm = null;
                    // Every rule that is not an anti-affinity rule gets the keep-together label.
                    // Only affinity and anti-affinity rules supply a VM list, so other rule types
                    // get a type but no detail property.
                    var ruleType = "Keep VMs together";
                    if (rule is ClusterAffinityRuleSpec)
                    {
                        listVm = ((ClusterAffinityRuleSpec) rule).vm;
                    }
                    else if (rule is ClusterAntiAffinityRuleSpec)
                    {
                        listVm = ((ClusterAntiAffinityRuleSpec) rule).vm;
                        ruleType = "Separate VMs";
                    }

                    _context.mDSProxy.AddPropertyEx(clusterObjectKey, ruleKey, VIPropType.ClusterMachineDrsVMRuleType, i,
                        ruleType);

                    // VM names are fetched one by one and joined with ", "; for example, VMs named
                    // web1 and web2 give "web1, web2". A VM whose name lookup returns nothing is
                    // left out, and the detail property is omitted when no name was found.
                    string vmRuleDetails = string.Empty;
                    if (listVm != null)
                    {
                        foreach (var vm in listVm)
                        {
                            DynamicProperty[] props = _context.GetObjectProperties(vm, new[] {"name"});
                            if ((props != null) && (props.Length > 0))
                            {
                                if (String.IsNullOrEmpty(vmRuleDetails))
                                {
                                    vmRuleDetails = (string)props[0].val;
                                }
                                else
                                {
                                    vmRuleDetails = vmRuleDetails + ", " + (string)props[0].val;
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(vmRuleDetails))
                    {
                        _context.mDSProxy.AddPropertyEx(clusterObjectKey, ruleKey, VIPropType.ClusterMachineDrsVMRuleDetail, i,
                            vmRuleDetails);
                    }

                    i++;
                }
            }
        }

        #endregion

        #region public methods

        public void Export(ManagedObjectReference clusterMoRef)
        {
            try
            {
                // The key is generated first so that every property written below, including those
                // written by helpers, attaches to the same cluster object.
                string clusterKey = _context.ObjectKeyGenerator.GenerateClusterKey(clusterMoRef);

                ClusterConfigInfo cci =
                    (ClusterConfigInfo) ObjectContentParser.RetrievePropertyForObject("configuration",
                        _context.GetObjectProperties(clusterMoRef, "configuration"));
                if (cci != null)
                {
                    // The configuration is added to the context's shared list only if no entry
                    // compares equal to it with ==, so the same instance is not listed twice.
                    if (_context.mClustersConfigs.Find(cc => cc == cci) == null)
                        _context.mClustersConfigs.Add(cci);

                    ExportClusterComputeResourceHAandDRSInfo(clusterKey, cci);
                    ExportClusterComputeResourceDRSRules(clusterKey, cci);
                }

                // DPM settings come from the separate configurationEx property. If that property
                // is absent, the DPM step is skipped, but the parent and summary are still
                // exported.
                ClusterConfigInfoEx cciEx =
                    (ClusterConfigInfoEx) ObjectContentParser.RetrievePropertyForObject("configurationEx",
                        _context.GetObjectProperties(clusterMoRef, "configurationEx"));
                if (cciEx != null)
                {
                    exportClusterDpmConfigInfo(clusterKey, cciEx);
                }

                ManagedObjectReference pmor =
                    (ManagedObjectReference) ObjectContentParser.RetrievePropertyForObject("parent",
                        _context.GetObjectProperties(clusterMoRef, "parent"));

                // The parent reference is stored as a moref key, which links the cluster to its
                // container.
                if (pmor != null)
                {
                    _context.mDSProxy.AddProperty(clusterKey, VIPropType.HostVcParent,
                        _context.ObjectKeyGenerator.GenerateMoRefKey(pmor));
                }

                // The summary is cast to ClusterComputeResourceSummary and passed on as read, with
                // no null check here.
                ExporterHelper.ExportComputeResourceSummary(_context, clusterKey,
                    (ClusterComputeResourceSummary) ObjectContentParser.RetrievePropertyForObject("summary",
                        _context.GetObjectProperties(clusterMoRef, "summary")));
            }
            catch (Exception e)
            {
                // An exception aborts the remaining steps for this cluster. It is logged with the
                // moref value (empty if the reference is null) and swallowed, except SQL errors,
                // thread aborts and cancellations, which are rethrown to the caller.
                var objectId = string.Empty;
                if (clusterMoRef != null)
                    objectId = clusterMoRef.Value;
                BaseLog.WriteError($"ClusterExporter.Export: export cluster error for {objectId}");
                BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException)
                    throw;
            }
        }

        #endregion
    }
}
