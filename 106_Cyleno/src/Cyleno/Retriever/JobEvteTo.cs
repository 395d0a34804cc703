/*
 * Runs one EvteTo collection job for a single EvteToContainer. Run connects an ETDataRetriever and
 * may store the root object name back on the container. It then reads the service configuration
 * from the registry, retrieves the inventory, adds update manager baselines when that setting is
 * on, and hands everything to ETDatabase.SaveToDatabaseEvteTo. Most failures are logged to the
 * task log and end the run with the session marked Failed instead of propagating. Cancellation,
 * locked-database, security negotiation, SQL and thread-abort errors escape to the caller, and the
 * retriever is disposed in every case.
 */
using DBCommon;
using DBCommon.Enums;
using DBCommon.TaskThreads;
using DBPrivate;
using Microsoft.Data.SqlClient;
using System;
using System.Diagnostics;
using System.ServiceModel.Security;
using Utilities;
using Cyleno.Helpers;
using MelneRio.Enums;
using MelneRio.NetSec;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;
using Cyleno.Retriever.WMI;
using Cyleno.Visoap;
using VISoap.DataProvider;
using VIDatasetCreator;
using static Cyleno.Retriever.TaskThreads.EnumeratingThread.ETDatabase;
using EvteToContainer = DBCommon.EvteToContainer;
using MelneRio.Patterns;
using Cyleno.StructuredLogging;
using Cyleno.Retriever.TaskThreads.EnumeratingThread.EvteTo;

namespace Cyleno.Retriever;

/// <summary>
/// Collects EvteTo inventory, plus optional update manager data, for one container and saves it.
/// </summary>
internal class JobEvteTo
{
    private readonly EnumeratingTask _task;
    private readonly TaskSession _session;
    private readonly EvteToContainer _cont;
    private readonly ETProgress _progress;
    private readonly LogHelper _logHelper;
    private readonly ETDatabase _database;
    private readonly LicenseType _license;

    private static Serilog.ILogger Log => LogProvider.GetLogger();

    /// <summary>
    /// Every reference argument is required and throws ArgumentNullException when null; license is
    /// stored as given and passed on to the data retriever.
    /// </summary>
    public JobEvteTo(ETProgress progress, EnumeratingTask task, ETDatabase database,
        TaskSession session, EvteToContainer cont, LogHelper logHelper, LicenseType license)
    {
        _task = task ?? throw new ArgumentNullException(nameof(task));
        _session = session ?? throw new ArgumentNullException(nameof(session));
        _progress = progress ?? throw new ArgumentNullException(nameof(progress));
        _cont = cont ?? throw new ArgumentNullException(nameof(cont));
        _database = database ?? throw new ArgumentNullException(nameof(database));
        _logHelper = logHelper ?? throw new ArgumentNullException(nameof(logHelper));
        _license = license;
    }

    public void Run()
    {
        BaseLog.WriteInfo("Initialize EvteTo retriever.");
        var _transformer = new ETDataRetriever(_logHelper, _progress, _license); 
        try
        {            
            BaseLog.WriteInfo("Connect EvteTo.");
            var netSecPolicy = NetSecPolicyProvider.ConfigureNetSecPolicy();
            _transformer.Connect(_cont, false, netSecPolicy);

            BaseLog.WriteInfo("Root object name: " + _cont.RootObjectName);
            // The stored root name is replaced only when the container's current name is not
            // "root" in any letter case and the retriever reported a non-empty name; a container
            // named "Root" therefore keeps its name.
            if (!string.Equals(_cont.RootObjectName, "root", StringComparison.OrdinalIgnoreCase) &&
                !string.IsNullOrEmpty(_transformer.RootObjectName))
            {
                BaseLog.WriteInfo("Set container root object name. ID: " + _cont.ID.ToString());
                DBProvider.Common.SetContainerRootObjectName(_cont.ID, _transformer.RootObjectName);
            }

            BaseLog.WriteInfo("Init config.");
            var config = InitConfig();

            BaseLog.WriteInfo("Retrieve EvteTo data");
            var data = _transformer.RetrieveData(_cont.GetDatastoresToIgnoreNames());
            // A null result is accepted only when the retriever reports that everything was
            // excluded, and then an empty data set is saved. Otherwise the exception thrown below
            // lands in the general catch, which logs it and marks the session Failed without
            // rethrowing.
            if (data == null)
            {
                if (_transformer.ExcludedEntirely)
                {
                    data = new Cyleno.Visoap.VICollectedData();
                }
                else
                {
                    throw new Exception("No data collected");
                }
            }

            var evteToAdditionalData = new EvteToAdditionalData();
            BaseLog.WriteInfo("Collect update manager information");
            // Failures here are caught inside CollectUpdateManagerInformation, so the inventory is
            // still saved without baselines unless the error is a SQL, thread-abort or
            // cancellation exception.
            CollectUpdateManagerInformation(_cont, evteToAdditionalData);

            BaseLog.WriteInfo("Save EvteTo data.");
            var watch = new Stopwatch();
            watch.Start();
            _database.SaveToDatabaseEvteTo(_cont, _transformer, config, data, evteToAdditionalData);
            // Reports the save time together with the XML timer and call count held in static
            // StringHelper fields, which are not reset here.
            BaseLog.WriteInfo("SaveToDatabaseEvteTo takes {0}, xml {1}({2})", watch.Elapsed,
                StringHelper.m_XmlTimer.Elapsed, StringHelper.m_XmlCallCount);
        }
        catch (ThreadAbortException)
        {
            throw;
        }
        catch (CancelException cancelExc)
        {
            ReporterLog.LogTaskException(_task, cancelExc);
            throw;
        }
        catch (DataBaseLockedException dbEx)
        {
            ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, Severity.Error, dbEx.Message);
            throw;
        }
        catch (DBScopeFillingError scopeFillingErr)
        {
            // A scope-filling error is only written to the task's reporter log; Run returns
            // normally and the session status is left unchanged.
            ReporterLog.LogTaskException(_task, scopeFillingErr);
            return;
        }
        catch (SecurityNegotiationException exSecurity)
        {
            ReporterLog.LogTaskException(_task, exSecurity);
            throw;
        }
        catch (Exception exc)
        {
            // The message chain of the exception and its inner exceptions goes to the database log
            // and the session is marked Failed. Only SQL, thread-abort and cancellation exceptions
            // are rethrown, so any other error ends Run normally.
            var innerMsg = JobExecutor.GetInnerMessages(exc);
            ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, Severity.Error, innerMsg);
            BaseLog.WriteError(exc);
            ReporterLog.LogTaskException(_task, exc);
            _progress.SetSessionStatus(SessionStatus.Failed);
            if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException) 
            {
                throw;
            }
        }
        finally
        {
            try
            {
                // Disposal runs on success and failure alike. Its own errors are logged, and with
                // the same filter as above only SQL, thread-abort and cancellation errors
                // propagate.
                _transformer.Dispose();
            }
            catch (Exception exc)
            {
                BaseLog.WriteError(exc);
                if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException) 
                {
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Builds the report configuration and loads its parameters from the service registry path; the
    /// write flag is passed through to SetParametersFromRegistry.
    /// </summary>
    private static Config InitConfig()
    {
        var config = new Config { reportCaption = "The First Test report" };
        config.SetParametersFromRegistry(SchedulingSettings.SERVICE_REG_PATH, write: true);
        return config;
    }

    /// <summary>
    /// When the CollectUpdateManagerData registry setting is on, fills the baseline lists of
    /// additionalData from the container's host, using its credentials and port.
    /// </summary>
    private void CollectUpdateManagerInformation(EvteToContainer cont, EvteToAdditionalData additionalData)
    {
        if (additionalData == null)
        {
            throw new ArgumentNullException(nameof(additionalData));
        }

        // Both lists are cleared first, so that when collection is off or fails the saved data
        // carries null rather than values set earlier.
        additionalData.Baselines = null;
        additionalData.HostBaselineStatuses = null;

        try
        {
            if (ReporterRegistrySettings.CollectUpdateManagerData)
            {
                using var updateManagerDataRetriever = new ETPSDataRetriever(cont.HostCreds.Host,
                    cont.HostCreds.User, cont.HostCreds.Password, cont.Port);
                additionalData.Baselines = updateManagerDataRetriever.GetBaselines();
                additionalData.HostBaselineStatuses = updateManagerDataRetriever.GetHostsBaselinesStatus();
            }

        }
        catch (Exception exc)
        {
            // The failure is logged with Warning severity but still sets the session status to
            // Failed; only SQL, thread-abort and cancellation exceptions are rethrown.
            ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, Severity.Warning, exc.Message);
            BaseLog.WriteError(exc);
            _progress.SetSessionStatus(SessionStatus.Failed);
            if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException) 
            {
                throw;
            }
        }
    }
}
