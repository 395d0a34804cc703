/*
 * Writes update-manager baselines and per-host baseline compliance into the dataset through the
 * context's mDSProxy, keying every object with the context's ObjectKeyGenerator so baseline keys
 * written by ExportBaselines match those linked from host statuses. The constructor only logs null
 * arguments; each export method then returns quietly on a null context, or logs and returns on a
 * null or empty list. Both methods wrap their whole loop in one try block: SQL errors, thread
 * aborts and cancellations propagate, while any other exception is logged and ends the loop early.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Cyleno.Visoap;
using Microsoft.Data.SqlClient;
using VISoap.PSHelper;
using Utilities;
using vim = Evteto.Calderex.Vim;
using DataSets;

namespace VIDatasetCreator
{
    public class PSUMInfoExporter
    {
        private VIContext _context;
        private IList<Baseline> _baselines;
        private IList<HostBaselineStatus> _statuses;

        public PSUMInfoExporter(VIContext context, IList<Baseline> baselines, IList<HostBaselineStatus> hostBaselineStatuses)
        {
            _context = context;
            _baselines = baselines;
            _statuses = hostBaselineStatuses;

            if (_context == null)
            {
                BaseLog.WriteError("PSUMInfoExporter.PSUMInfoExporter: context == null");
            }

            if (_baselines == null)
            {
                BaseLog.WriteError("PSUMInfoExporter.PSUMInfoExporter: baselines == null");
            }

            if (_statuses == null)
            {
                BaseLog.WriteError("PSUMInfoExporter.PSUMInfoExporter: statuses == null");
            }
        }

        public void ExportBaselines()
        {
            if (_context == null)
            {
                return;
            }

            if (_baselines == null || _baselines.Count == 0)
            {
                BaseLog.WriteError("PSUMInfoExporter.ExportBaselines: baselines is null or empty");
                return;
            }

            try
            {
                // Each baseline becomes one Baseline object named by its Name, with its Id as text
                // and the name repeated under VIPROPID_VM_NAME.
                foreach (Baseline baseline in _baselines)
                {
                    string key = _context.ObjectKeyGenerator.GenerateBaselineKey(baseline.Id);

                    _context.mDSProxy.AddObject(key, VIObjectType.Baseline, baseline.Name);
                    _context.mDSProxy.AddProperty(key, VIPropType.VIPROPID_BASELINE_ID, baseline.Id.ToString());
                    _context.mDSProxy.AddProperty(key, VIPropType.VIPROPID_VM_NAME, baseline.Name);
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Export baseline error:");
                BaseLog.WriteError(ex);

                // Rethrown so database failures and cancellation reach the caller; other errors
                // are swallowed here after logging.
                if (ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        public void ExportHostBaselineStatusForHost(vim::ManagedObjectReference hostMoRef)
        {
            if (_context == null)
            {
                return;
            }

            if (_statuses == null || _statuses.Count == 0)
            {
                BaseLog.WriteError("PSUMInfoExporter.ExportHostBaselineStatus: hostBaselineStatuses is null or empty");
                return;
            }

            try
            {
                foreach (HostBaselineStatus status in _statuses)
                {
                    // Scans every status, so a host with several baselines gets one link and one
                    // status property per matching entry; statuses for other hosts are skipped.
                    if (String.Compare(hostMoRef.Value, status.HostMoRef.Value) == 0)
                    {
                        string hostKey = _context.ObjectKeyGenerator.GenerateHostSystemKey(status.HostMoRef);
                        string baselineKey = _context.ObjectKeyGenerator.GenerateBaselineKey(status.Baseline.Id);

                        _context.mDSProxy.AddLinkProperty(baselineKey, hostKey, VIObjectType.Baseline, VIObjectType.HostSystem);
                        // The status is stored as its ComplianceStatus member name rather than its
                        // number.
                        _context.mDSProxy.AddPropertyEx(hostKey, baselineKey, VIPropType.VIPROPID_HOST_BASELINE_STATUS, Enum.GetName(typeof(ComplianceStatus), status.Status), false);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Export baseline error:");
                BaseLog.WriteError(ex);

                if (ex is SqlException || ex is ThreadAbortException || ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }
    }
}
