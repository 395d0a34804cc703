/*
 * Collects inventory and related data from a VI SOAP connection by running an ordered list of
 * steps that all write into one shared VICollectedData. The mode is fixed by the constructor. With
 * the BV flag set, only a traversal from the given root plus custom fields run. Otherwise a full
 * tree traversal runs first, followed by license, custom field, distributed switch, NIC hint,
 * role, host profile, compliance and VM file steps. Each step derives from RetrieveStepBase: its
 * Do skips disabled steps, times and reports progress, optionally reconnects, and turns most
 * failures into warnings while letting fatal, cancellation and database errors escape. Later steps
 * read what earlier ones stored, so the order of the list matters.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

using Utilities;
using Utilities.DataObjects;

using Cyleno.ErrorHandling.Exceptions;
using Cyleno.Visoap.ServerCollecting;

using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class VIDataRetriever
    {
        /// <summary>
        /// The int is 0 for start and warning messages and the step's percentage share on
        /// completion, as RetrieveStepBase sends it; the handler returns a cancel flag through the
        /// out parameter.
        /// </summary>
        public delegate void ProgressEventHandler(string s1, int prg, out bool b);

        /// <summary>
        /// Stored in the collected data only when the VM file search reports a timeout.
        /// </summary>
        private const string TIMEOUT_ERROR_MSG = "There were errors in VM files collection process: " +
                               "Failed to retrieve VM files due to collection timeout.";
        private List<string> _datastoresToIgnore;
        private ManagedObjectReference _moRef;
        private CSoapConnection _soapConn;
        private List<string> m_ExcludedObjects;
        private bool m_IsBV;
        /// <summary>
        /// One result object handed by reference to every step, so all steps fill the same instance
        /// that RetrieveData returns.
        /// </summary>
        private VICollectedData _collectedData = new VICollectedData();
        private Dictionary<ManagedObjectReference, List<TimePeriod>> hostTimePeriodDic = new Dictionary<ManagedObjectReference, List<TimePeriod>>();
        /// <summary>
        /// Step cache shared by both step-list properties. m_IsBV is set only in the constructors,
        /// so each instance only ever builds one of the two lists.
        /// </summary>
        private List<RetrieveStepBase> _steps = new List<RetrieveStepBase>();

        /// <summary>
        /// Reporter-mode instance that still requires a non-null root reference. The reporter steps
        /// do not use that reference, and the excluded-object list stays null.
        /// </summary>
        public VIDataRetriever(CSoapConnection soapConn, ManagedObjectReference moRef, List<string> datastoresToIgnore)
            : this(soapConn, moRef, false, datastoresToIgnore)
        {
        }

        /// <summary>
        /// Reporter-mode instance with no root reference; the excluded objects go to the tree
        /// traversal step. Only the connection is checked for null.
        /// </summary>
        public VIDataRetriever(CSoapConnection soapConn, List<string> excludedObjects, List<string> datastoresToIgnore)
        {
            m_IsBV = false;
            m_ExcludedObjects = excludedObjects;
            _soapConn = soapConn;
            if (_soapConn == null)
            {
                throw new InvalidOperationException("Failed in retrieving object selection data because selector reference is null.");
            }
            _datastoresToIgnore = datastoresToIgnore;
        }

        /// <summary>
        /// The root reference is checked before the connection, so when both are null the
        /// ArgumentNullException is the one thrown.
        /// </summary>
        public VIDataRetriever(CSoapConnection soapConn, ManagedObjectReference moRef, bool isBV, List<string> datastoresToIgnore)
        {
            m_IsBV = isBV;
            _moRef = moRef;
            if (_moRef == null)
            {
                throw new ArgumentNullException("Failed in retrieving object selection data because object reference is null.");
            }
            _soapConn = soapConn;
            if (_soapConn == null)
            {
                throw new InvalidOperationException("Failed in retrieving object selection data because selector reference is null.");
            }
            _datastoresToIgnore = datastoresToIgnore;
        }

        public event ProgressEventHandler OnProgress;
        public event ProgressEventHandler OnWarning;

        /// <summary>
        /// Runs the steps one after another on the calling thread, wiring this object's current
        /// handlers to each step just before it runs. A step whose failure Do absorbs only raises a
        /// warning, and the loop moves on. An exception that Do rethrows ends the loop and leaves
        /// the later steps unrun.
        /// </summary>
        public VICollectedData RetrieveData()
        {
            foreach (RetrieveStepBase step in Steps)
            {
                if (OnProgress != null)
                    step.OnProgress += new RetrieveStepBase.ProgressEventHandler(OnProgress.Invoke);
                if (OnWarning != null)
                    step.OnWarning += new RetrieveStepBase.ProgressEventHandler(OnWarning.Invoke);
                step.Do();
            }
            return _collectedData;
        }

        private List<RetrieveStepBase> BVSteps
        {
            get
            {
                // Filled only while the cache is empty, so repeated reads return the same step
                // objects.
                if (_steps.Count == 0)
                {
                    _steps.AddRange(new RetrieveStepBase[]
                    {
                        new RetrieveTraversal(_soapConn, _collectedData, _moRef),
                        new RetrieveCustomFields(_soapConn, _collectedData)
                    });
                }
                return _steps;
            }
        }

        private List<RetrieveStepBase> ReporterSteps
        {
            get
            {
                if (_steps.Count == 0)
                {
                    // Order matters here: the distributed switch step reads the inventory gathered
                    // by the tree traversal, and the compliance step fills the host profiles
                    // collected by the step just before it.
                    _steps.AddRange(new RetrieveStepBase[]
                    {
                        new TreeRetrieveTraversal(_soapConn, _collectedData, m_ExcludedObjects),
                        new RetrieveLicense(_soapConn, _collectedData),
                        new RetrieveCustomFields(_soapConn, _collectedData),
                        new RetrieveDVS(_soapConn, _collectedData),
                        new RetrievePnicHints(_soapConn, _collectedData),
                        new RetrieveRolesAndPrivileges(_soapConn, _collectedData),
                        new RetrieveHostProfiles(_soapConn, _collectedData),
                        new RetrieveCompliance(_soapConn, _collectedData),
                        new RetrieveVMFiles(_soapConn, _collectedData, _datastoresToIgnore)
                    });
                }
                return _steps;
            }
        }

        private List<RetrieveStepBase> Steps
        {
            get
            {
                if (m_IsBV)
                {
                    return BVSteps;
                }
                return ReporterSteps;
            }
        }

        /// <summary>
        /// Template for one collection step. The label is also the key into
        /// TaskSteps.TaskStepTimePercentDictionary. The enabled flag is captured once at
        /// construction. Subclasses supply Collect.
        /// </summary>
        private abstract class RetrieveStepBase
        {
            public delegate void ProgressEventHandler(string s1, int prg, out bool b);

            private bool _cancel;
            private bool _isEnabled;
            private CSoapConnection _soapConn;
            /// <summary>
            /// The constructor argument replaces this initial value.
            /// </summary>
            private TimeSpan _reconnectTimeout = ReporterRegistrySettings.VIReconnectTimeout;
            /// <summary>
            /// Started at construction but reset and restarted right before Collect, so the logged
            /// duration covers only Collect.
            /// </summary>
            private System.Diagnostics.Stopwatch _stopWatch = System.Diagnostics.Stopwatch.StartNew();
            private string _taskStep = string.Empty;

            protected RetrieveStepBase(string taskStep, bool isEnabled, CSoapConnection soapConn, TimeSpan reconnectTimeout)
            {
                _taskStep = taskStep;
                _isEnabled = isEnabled;
                _soapConn = soapConn;
                _reconnectTimeout = reconnectTimeout;
            }

            protected bool Enabled
            {
                get
                {
                    return _isEnabled;
                }
            }

            public event ProgressEventHandler OnProgress;
            public event ProgressEventHandler OnWarning;

            /// <summary>
            /// For an enabled step, Do sends a start message at 0, runs a timed Collect, sends a
            /// completion message carrying the step's percentage, and then reconnects if a timeout
            /// is set. A disabled step still reports its percentage, so overall progress reaches
            /// the same total. The catch block decides whether a failure stops the whole retrieval
            /// or only this step.
            /// </summary>
            public void Do()
            {
                try
                {
                    if (_isEnabled)
                    {
                        WriteLogBefore();
                        _stopWatch.Reset();
                        _stopWatch.Start();
                        Collect();
                        _stopWatch.Stop();
                        WriteLogAfter();
                        // Reached only when Collect returned normally, so a failed step does not
                        // reconnect.
                        ReconnectAfterTimeout();
                    }
                    else
                    {
                        WriteLogDisabled();
                    }
                }
                catch (Exception ex)
                {
                    if (ex is System.Threading.ThreadAbortException)//To avoid writing in Sql DB in case of stopping SCC: VbrJobHostException: Cyleno.CommonStatusDB is closed.
                    {
                        throw;
                    }
                    if (ex is CollectingTree.HostExcludedException)
                    {
                        throw;
                    }
                    // Database, abort and cancellation errors end the whole run instead of
                    // becoming warnings.
                    if (ex is Microsoft.Data.SqlClient.SqlException
                        || ex is System.Threading.ThreadAbortException
                        || ex is System.OperationCanceledException)
                    {
                        throw;
                    }
                    // Example: a step labelled "Retrieving host profiles" that fails with message
                    // "Timeout" yields "Failed Retrieving host profiles: Timeout".
                    string errMsg = String.Format("Failed {0}: {1}", _taskStep, ex.Message);
                    if (ex is VIPermissionDeniedException)
                    {
                        errMsg = "Insufficient privileges: " + errMsg;
                    }
                    if (ex is VINoComplianceResultsCollected)
                    {
                        // Missing compliance results are only written to the log as a warning; no
                        // OnWarning event is raised.
                        BaseLog.WriteWarn(errMsg);
                    }
                    else if (ex is VIFatalCollectException) //fatal error, rethrow exception
                    {
                        // Both traversal steps wrap their failures in this type, so a failed
                        // inventory read stops the run.
                        throw;
                    }

                    else if (ex.InnerException is System.ServiceModel.Security.SecurityNegotiationException)
                    {
                        throw;
                    }

                    else
                    {
                        // Every other failure is logged and reported through OnWarning, and Do
                        // then returns normally so that the next step still runs.
                        BaseLog.WriteError(ex);
                        IncrementProgressWarning(errMsg, 0, out _cancel);
                    }
                }
            }

            /// <summary>
            /// The default does nothing; each concrete step overrides it.
            /// </summary>
            protected virtual void Collect()
            {
            }

            /// <summary>
            /// Example: a 30-second timeout becomes 30000 ms and triggers a reconnect, while zero
            /// disables it. A value beyond the Int32 range makes Convert.ToInt32 throw
            /// OverflowException, which Do reports as a warning.
            /// </summary>
            private void ReconnectAfterTimeout()
            {
                int timeout = Convert.ToInt32(_reconnectTimeout.TotalMilliseconds);
                //Reconnect to caldeRex if timeout is specified
                if (timeout != 0)
                {
                    _soapConn.Reconnect(timeout);
                }
            }

            private void WriteLogBefore()
            {
                string text = _taskStep + "...";
                // The start message carries 0, so no progress is added until the step finishes.
                IncrementProgress(text, 0, out _cancel);
            }

            private void WriteLogAfter()
            {
                string text = _taskStep + " completed.";
                // The step label has to be a key in the percentage dictionary for the completion
                // message to be sent.
                IncrementProgress(text, TaskSteps.TaskStepTimePercentDictionary[_taskStep], out _cancel);
                BaseLog.WriteDebug(text + " Took " + _stopWatch.Elapsed.ToString());
            }

            private void WriteLogDisabled()
            {
                string text = _taskStep + " is disabled.";
                IncrementProgress(text, TaskSteps.TaskStepTimePercentDictionary[_taskStep], out _cancel);
            }

            /// <summary>
            /// With no subscriber, the cancel flag is set to false so the out parameter is always
            /// assigned.
            /// </summary>
            protected void IncrementProgress(string operation, int i, out bool bCancel)
            {
                if (OnProgress != null)
                    OnProgress(operation, i, out bCancel);
                else
                    bCancel = false;
            }

            /// <summary>
            /// Same as IncrementProgress but routed to OnWarning; the VM file step also subscribes
            /// it directly to the file searcher's warning event.
            /// </summary>
            protected void IncrementProgressWarning(string operation, int i, out bool bCancel)
            {
                if (OnWarning != null)
                    OnWarning(operation, i, out bCancel);
                else
                    bCancel = false;
            }

        }

        /// <summary>
        /// Reporter-mode traversal of the whole inventory except the excluded objects, followed by
        /// reading the server's about data.
        /// </summary>
        private class TreeRetrieveTraversal : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            /// <summary>
            /// A separate copy is needed because the base class keeps its connection field private.
            /// </summary>
            private CSoapConnection _soapConn;
            private List<String> m_ExcludedObjects;

            public TreeRetrieveTraversal(CSoapConnection soapConn, VICollectedData collectedData, List<String> excludedObjects)
                : base("Retrieving VI infrastructure", true, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                m_ExcludedObjects = excludedObjects;
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            /// <summary>
            /// Any failure other than host exclusion or thread abort is wrapped as
            /// VIFatalCollectException, which Do rethrows. Without this inventory, no later step
            /// runs.
            /// </summary>
            protected override void Collect()
            {
                try
                {
                    CollectingTree cTree = new CollectingTree(m_ExcludedObjects);

                    // The retrieved inventory is appended to the shared data that later steps,
                    // such as the distributed switch step, read from.
                    this._collectedData.TheData.AddContent(cTree.Retrieve(this._soapConn));
                    this._collectedData.TheData.RetrieveContentByType("ClusterComputeResource");
                    this.RetrieveVCAboutInfo();
                }
                catch (CollectingTree.HostExcludedException)
                {
                    throw;
                }
                catch (System.Threading.ThreadAbortException)//To avoid writing in Sql DB in case of stopping SCC: VbrJobHostException: Cyleno.CommonStatusDB is closed.
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new VIFatalCollectException(ex.Message, ex);
                }
            }

            /// <summary>
            /// Failures are logged with the host name, or an empty string when Host is null, and
            /// are otherwise ignored. Fields assigned before the failure keep their new values.
            /// Only database, abort and cancellation errors propagate.
            /// </summary>
            private void RetrieveVCAboutInfo()
            {
                try
                {
                    _collectedData.AboutInfo.ApiVersion = _soapConn.Service.Content.about.apiVersion;
                    _collectedData.AboutInfo.Build = _soapConn.Service.Content.about.build;
                    _collectedData.AboutInfo.FullName = _soapConn.Service.Content.about.fullName;
                    _collectedData.AboutInfo.Name = _soapConn.Service.Content.about.name;
                    _collectedData.AboutInfo.Version = _soapConn.Service.Content.about.version;
                    _collectedData.AboutInfo.InstanceUuid = _soapConn.Service.Content.about.instanceUuid;
                }
                catch (Exception ex)
                {
                    string soapHost = _soapConn.Host == null ? string.Empty : _soapConn.Host;
                    BaseLog.WriteError(String.Format("VIDataRetriever.RetrieveAboutInfo: " +
                                  "retrieve AboutInfo error occurred for {0}", soapHost));
                    BaseLog.WriteError(ex);

                    if (ex is Microsoft.Data.SqlClient.SqlException
                        || ex is System.Threading.ThreadAbortException
                        || ex is System.OperationCanceledException)
                    {
                        // Inside Collect, a rethrown SqlException or OperationCanceledException is
                        // wrapped as VIFatalCollectException by the generic catch, while a
                        // ThreadAbortException passes through unchanged.
                        throw;
                    }
                }
            }

        }
        /// <summary>
        /// Collect Object selection for Business View
        /// </summary>
        private class RetrieveTraversal : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private ManagedObjectReference _moRef;
            private CSoapConnection _soapConn;
            /// <summary>
            /// Orders intervals by ascending length. Example: lengths 300 and 7200 compare as
            /// -6900, which places 300 first.
            /// </summary>
            protected class PerfIntervalComparer : IComparer<PerfInterval>
            {
                public int Compare(PerfInterval i_Left, PerfInterval i_Right)
                {
                    return i_Left.length - i_Right.length;
                }
            }

            public RetrieveTraversal(CSoapConnection soapConn, VICollectedData collectedData, ManagedObjectReference moRef)
                : base("Retrieving VI infrastructure", true, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _moRef = moRef;
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            /// <summary>
            /// Chooses the traversal from the root's type: folder, datacenter, cluster, host or
            /// virtual machine. Every exception is wrapped as VIFatalCollectException, including
            /// the ArgumentException raised for any other type, so an unsupported root ends the
            /// retrieval.
            /// </summary>
            protected override void Collect()
            {
                try
                {
                    if (VITypeHelper.IsFolder(_moRef))
                    {
                        _collectedData.TheData.AddContent(_soapConn.RetrieveFolderTraversal(_moRef));
                    }
                    else if (VITypeHelper.IsDatacenter(_moRef))
                    {
                        _collectedData.TheData.AddContent(_soapConn.RetrieveDatacenterTraversal(_moRef));
                    }
                    else if (VITypeHelper.IsClusterComputeResource(_moRef))
                    {
                        _collectedData.TheData.AddContent(_soapConn.RetrieveClusterTraversal(_moRef));
                    }
                    else if (VITypeHelper.IsHostSystem(_moRef))
                    {
                        _collectedData.TheData.AddContent(_soapConn.RetrieveHostSystemTraversal(_moRef));
                    }
                    else if (VITypeHelper.IsVirtualMachine(_moRef))
                    {
                        _collectedData.TheData.AddContent(_soapConn.RetrieveVMTraversal(_moRef));
                    }
                    else
                    {
                        //<-General warning message for the user><-Reason>.<-Detailed description of the error>
                        throw new ArgumentException("Failed Retrieving VI infrastructure because root object type is invalid.");
                    }

                    _collectedData.TheData.RetrieveContentByType("ClusterComputeResource");

                    RetrieveVCAboutInfo();
                }
                catch (Exception ex)
                {
                    throw new VIFatalCollectException(ex.Message, ex);
                }
            }

            /// <summary>
            /// Sets the same about fields as the tree traversal's version except InstanceUuid,
            /// which is left as it was. Failure handling is the same.
            /// </summary>
            private void RetrieveVCAboutInfo()
            {
                try
                {
                    _collectedData.AboutInfo.ApiVersion = _soapConn.Service.Content.about.apiVersion;
                    _collectedData.AboutInfo.Build = _soapConn.Service.Content.about.build;
                    _collectedData.AboutInfo.FullName = _soapConn.Service.Content.about.fullName;
                    _collectedData.AboutInfo.Name = _soapConn.Service.Content.about.name;
                    _collectedData.AboutInfo.Version = _soapConn.Service.Content.about.version;
                }
                catch (Exception ex)
                {
                    string soapHost = _soapConn.Host == null ? string.Empty : _soapConn.Host;
                    BaseLog.WriteError(String.Format("VIDataRetriever.RetrieveAboutInfo: " +
                                  "retrieve AboutInfo error occurred for {0}", soapHost));
                    BaseLog.WriteError(ex);

                    if (ex is Microsoft.Data.SqlClient.SqlException
                        || ex is System.Threading.ThreadAbortException
                        || ex is System.OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Gathers license data through calls that depend on the server API version: 4.0-compatible
        /// servers use the license assignment manager, while 2.5 and 2.0 servers use license usage
        /// queries made per host.
        /// </summary>
        private class RetrieveLicense : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveLicense(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving license data", ReporterRegistrySettings.CollectLicenseData, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }
            /// <summary>
            /// Merges supported-feature lists from the connection-level query (null argument) and
            /// from each host, swallowing any query failure, then removes duplicates by key and
            /// keeps the first occurrence. Example: keys A, B from the first query and B, C from a
            /// host give A, B, C. String.Compare is case-sensitive, so keys that differ only in
            /// case are both kept.
            /// </summary>
            private LicenseFeatureInfo[] getLicenseFeatureInfoTo()
            {
                List<LicenseFeatureInfo> lfiLst = new List<LicenseFeatureInfo>();

                try
                {
                    LicenseFeatureInfo[] lfiArr = _soapConn.Service.QuerySupportedFeatures(null);
                    if ((lfiArr != null) && (lfiArr.Length != 0))
                    {
                        lfiLst.AddRange(lfiArr);
                    }
                }
                catch { }

                LicenseFeatureInfo[] arr = null;

                // A failing host query skips only that host.
                foreach (HostSystem hs in _soapConn.Hosts)
                {
                    try
                    {
                        arr = _soapConn.Service.QuerySupportedFeatures(hs.VimObject);

                        if ((arr != null) && (arr.Length != 0))
                        {
                            lfiLst.AddRange(arr);
                        }
                    }
                    catch { }
                }

                List<LicenseFeatureInfo> result1 = new List<LicenseFeatureInfo>();

                foreach (LicenseFeatureInfo result in lfiLst)
                {
                    LicenseFeatureInfo info1 = result;
                    // Searches the result list once for each item, so the cost grows with the
                    // square of the list size.
                    if (!result1.Exists(delegate(LicenseFeatureInfo existsFeatureInfo)
                    {
                        return (String.Compare(existsFeatureInfo.key, info1.key) == 0);
                    }))
                    {
                        result1.Add(result);
                    }
                }


                return result1.ToArray();
            }

            /// <summary>
            /// Reads the license manager's properties once, and missing keys leave the matching
            /// fields unset. Any exception not caught below, including a failed cast, reaches Do
            /// and becomes a warning.
            /// </summary>
            protected override void Collect()
            {
                VIPropertyRetriever vpr = new VIPropertyRetriever(_soapConn.Service);

                Dictionary<string, object> content = vpr.RetrievePropertiesForObject(_soapConn.Service.Content.licenseManager, null);

                if (content.ContainsKey("licenses"))
                {
                    _collectedData.LicenseInfo = (LicenseManagerLicenseInfo[])content["licenses"];
                }

                if (content.ContainsKey("featureInfo"))
                {
                    _collectedData.LicenseFeatureInfos = (LicenseFeatureInfo[])content["featureInfo"];
                }

                // The 4.0-compatible test comes first, so the older branch runs only for 2.5 or
                // 2.0. Any other version collects only the licenses and featureInfo values.
                if ((_soapConn.ApiVersion.Is40Compatible()))
                {
                    ManagedObjectReference licAssignmentMng = null;
                    if (content.ContainsKey("licenseAssignmentManager"))
                    {
                        licAssignmentMng = (ManagedObjectReference)content["licenseAssignmentManager"];
                    }

                    // QueryAssignedLicenses runs only when a manager reference came back.
                    if (licAssignmentMng != null)

                        _collectedData.LicAssignment = _soapConn.Service.QueryAssignedLicenses(licAssignmentMng, null);
                }
                else if (_soapConn.ApiVersion.Is25() ||
                    _soapConn.ApiVersion.Is20())
                {
                    LicenseUsageInfo licUsageInfo = _soapConn.Service.QueryLicenseUsage(null);

                    // The connection-level usage is keyed by the connection's host string, while
                    // the host entries below are keyed by each host's reference value.
                    if (licUsageInfo != null)
                        _collectedData.MorValueToLicenseUsageDic.Add(_soapConn.Host, licUsageInfo);

                    if (_soapConn.IsVC)
                    {
                        _collectedData.LicAvailability = _soapConn.Service.QueryLicenseSourceAvailability(null);

                        foreach (HostSystem host in _soapConn.Hosts)
                        {
                            // A reference value that is already present is not queried again,
                            // which keeps the Add below from meeting an existing key.
                            if (!_collectedData.MorValueToLicenseUsageDic.ContainsKey(host.VimObject.Value))
                            {
                                licUsageInfo = null;
                                try
                                {
                                    licUsageInfo = _soapConn.Service.QueryLicenseUsage(host.VimObject);
                                }
                                catch (VIUnexpectedOrUnknownTypeException ex)
                                {
                                    BaseLog.WriteLog("Can't collect host {0} license usage: {1}", host.Name, ex.Message);
                                }
                                if (licUsageInfo != null)
                                    _collectedData.MorValueToLicenseUsageDic.Add(host.VimObject.Value, licUsageInfo);
                            }
                        }
                    }

                    // For 2.5, the merged per-host feature list replaces the featureInfo value
                    // read above.
                    if (_soapConn.ApiVersion.Is25())
                    {
                        _collectedData.LicenseFeatureInfos = getLicenseFeatureInfoTo();
                    }
                }
            }

        }

        /// <summary>
        /// Enabled by the Business View setting; it adds the custom field manager's content to the
        /// shared data when the server exposes that manager.
        /// </summary>
        private class RetrieveCustomFields : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveCustomFields(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving custom properties", ReporterRegistrySettings.CollectBusinessViewInfo, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                if (_soapConn.Service.Content.customFieldsManager != null)
                {
                    _collectedData.TheData.AddContent(_soapConn.RetrieveCustomeFieldManagerContent());
                }
            }
        }

        /// <summary>
        /// Enabled by the VPX settings flag; it appends VC client settings when the server exposes
        /// a setting manager.
        /// </summary>
        private class RetrieveVPX : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveVPX(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving VC client settings", ReporterRegistrySettings.CollectVpxSettings, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                if (_soapConn.Service.Content.setting != null)
                {
                    _collectedData.TheData.AddContent(_soapConn.RetrieveVpxSettings());
                }
            }
        }

        /// <summary>
        /// Reads the distributed switches from the inventory already in the shared data, so it has
        /// to run after the traversal. Its result replaces any earlier dictionary.
        /// </summary>
        private class RetrieveDVS : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveDVS(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving distributed virtual network data", ReporterRegistrySettings.CollectDistributedNetworkData, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                _collectedData.DvSwitchToActivePortListDict = _soapConn.RetrieveDVPortsForAllDVSwitches(_collectedData.TheData);
            }
        }

        /// <summary>
        /// Stores per-host physical NIC network hints, replacing any earlier dictionary.
        /// </summary>
        private class RetrievePnicHints : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrievePnicHints(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving additional physical NICs data", ReporterRegistrySettings.CollectPnicNetworkHintData, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                _collectedData.HostToPnicNetworkHintDic = _soapConn.RetrievePnicNetworkHintsForAllHosts();
            }
        }

        /// <summary>
        /// After adding the authorization manager's content to the shared data, reads
        /// privilegeList, roleList and description back out of that same data. A property that
        /// yields null is skipped.
        /// </summary>
        private class RetrieveRolesAndPrivileges : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveRolesAndPrivileges(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving roles and privileges", ReporterRegistrySettings.CollectPermission, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                if ((_soapConn.Service.Content.authorizationManager != null) && Enabled)
                {
                    _collectedData.TheData.AddContent(_soapConn.RetrieveRolesAndPrivileges());

                    object result = ObjectContentParser.GetObjectByDynamicProperty(_collectedData.TheData.RetrieveProperties(_soapConn.Service.Content.authorizationManager, "privilegeList"));
                    if (result != null)
                    {
                        _collectedData.PrivilegeList.AddRange((AuthorizationPrivilege[])result);
                    }

                    result = ObjectContentParser.GetObjectByDynamicProperty(_collectedData.TheData.RetrieveProperties(_soapConn.Service.Content.authorizationManager, "roleList"));
                    if (result != null)
                    {
                        _collectedData.RoleList.AddRange((AuthorizationRole[])result);
                    }

                    result = ObjectContentParser.GetObjectByDynamicProperty(_collectedData.TheData.RetrieveProperties(_soapConn.Service.Content.authorizationManager, "description"));
                    if (result != null)
                    {
                        _collectedData.AuthDescription = (AuthorizationDescription)result;
                    }
                }
            }
        }

        //This class is not used anywhere in the code
        private class RetrieveDomainUsers : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveDomainUsers(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving domain users", ReporterRegistrySettings.CollectDomainPrincipalData, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            /// <summary>
            /// Adds the users of all domains known to the connection host when the server exposes a
            /// user directory.
            /// </summary>
            protected override void Collect()
            {
                if (_soapConn.Service.Content.userDirectory != null)
                {
                    _collectedData.UsersList.AddRange(_soapConn.RetrieveUsersForAllDomains(_soapConn.Host));
                }
            }
        }

        /// <summary>
        /// Appends the parsed host profiles. The logged count is the total size of the list, which
        /// includes any profiles already in it.
        /// </summary>
        private class RetrieveHostProfiles : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveHostProfiles(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving host profiles", ReporterRegistrySettings.CollectHostProfiles, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            protected override void Collect()
            {
                if (_soapConn.Service.Content.hostProfileManager != null)
                {
                    _collectedData.HostProfiles.AddRange(ObjectContentParser.ParseContentToHostProfiles(_soapConn.RetrieveHostProfiles()));
                    BaseLog.WriteInfo("{0} host profiles collected", _collectedData.HostProfiles.Count);
                }
            }
        }

        private class RetrieveCompliance : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private CSoapConnection _soapConn;

            public RetrieveCompliance(CSoapConnection soapConn, VICollectedData collectedData)
                : base("Retrieving host profiles compliance data", ReporterRegistrySettings.CheckHostProfileCompliance, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
            }

            /// <summary>
            /// Fills compliance results into the host profiles collected earlier, so it depends on
            /// running after RetrieveHostProfiles.
            /// </summary>
            protected override void Collect()
            {
                _soapConn.GetAndFillComplianceResults(_collectedData.HostProfiles);
            }
        }

        private class RetrieveVMFiles : RetrieveStepBase
        {
            private VICollectedData _collectedData;
            private List<string> _datastoresToIgnore;
            private CSoapConnection _soapConn;

            public RetrieveVMFiles(CSoapConnection soapConn, VICollectedData collectedData, List<string> datastoresToIgnore)
                : base("Creating file search tasks", CollectVMFiles, soapConn, ReporterRegistrySettings.VIReconnectTimeout)
            {
                _soapConn = soapConn;
                _collectedData = collectedData;
                _datastoresToIgnore = datastoresToIgnore;
            }

            /// <summary>
            /// With advanced scalability active, the registry value must exist explicitly, so an
            /// absent value means off whatever the setting itself would report; otherwise the
            /// setting alone decides. It is read once, when the step is constructed.
            /// </summary>
            public static bool CollectVMFiles
            {
                get
                {
                    if (AdvancedScalabilitySettings.AdvancedScalability > 0)
                    {
                        var result = Microsoft.Win32.Registry.GetValue(ReporterRegistrySettings.ServiceRegPath, ReporterRegistrySettings.COLLECT_VMFILES, null);

                        if (result == null)
                            return false;

                        return ReporterRegistrySettings.CollectVMFiles;
                    }
                    else
                        return ReporterRegistrySettings.CollectVMFiles;
                }
            }

            protected override void Collect()
            {
                // The datastores come from the connection and the timeout and per-time datastore
                // count from registry settings; the ignore list is passed through to the searcher.
                VIDatastoreFileSearcher fileSearcher = new VIDatastoreFileSearcher(_soapConn,
                                                                                  _soapConn.Datastores,
                                                                                  ReporterRegistrySettings.FileSearchTimeout,
                                                                                  ReporterRegistrySettings.DatastoresCountByTime,
                                                                                  _datastoresToIgnore);
                // Searcher progress and warnings go through this step's own handlers, and so reach
                // whatever the retriever wired to the step.
                fileSearcher.OnProgress += IncrementProgress;
                fileSearcher.OnWarningProgress += IncrementProgressWarning;

                _collectedData.FileSearchInfoList = fileSearcher.SearchFilesOnDatastores();
                // The timeout flag is copied even when false, overwriting any earlier value, while
                // the message is set only when the flag is true.
                _collectedData.ErrorTimeoutOccured = fileSearcher.ErrorTimeoutOccured;

                if (_collectedData.ErrorTimeoutOccured)
                {
                    _collectedData.ErrorTimeoutMsg = TIMEOUT_ERROR_MSG;
                }
            }
        }
    }
}
