/*
 * Runs one vCloud collection job for a single vCloudContainer. Run gathers the EvteTo hosts known
 * from all tasks and builds a VCloudConnectionConfig with default timeout and retry settings. It
 * then connects a VCloudDataRetriever, retrieves the infrastructure, and saves its objects and
 * links under the root object's name and key through ETDatabase.SaveToDatabase.
 */
using DBCommon;
using DBCommon.Enums;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Threading;
using Utilities;
using MelneRio.Enums;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;
using Cyleno.Retriever.vCloud;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Infos;
using Cyleno.Retriever.WMI;
using Cyleno.StructuredLogging;

namespace Cyleno.Retriever;

internal class JobVCloud
{
    private readonly EnumeratingTask _task;
    private readonly TaskSession _session;
    private readonly vCloudContainer _cont;
    private readonly ETProgress _progress;
    private readonly LogHelper _logHelper;
    private readonly ETDatabase _database;

    /// <summary>
    /// All arguments are required; a null one throws ArgumentNullException.
    /// </summary>
    public JobVCloud(ETProgress progress, EnumeratingTask task, ETDatabase database, TaskSession session,
        vCloudContainer cont, LogHelper logHelper)
    {
        _task = task ?? throw new ArgumentNullException(nameof(task));
        _session = session ?? throw new ArgumentNullException(nameof(session));
        _progress = progress ?? throw new ArgumentNullException(nameof(progress));
        _cont = cont ?? throw new ArgumentNullException(nameof(cont));
        _database = database ?? throw new ArgumentNullException(nameof(database));
        _logHelper = logHelper ?? throw new ArgumentNullException(nameof(logHelper));
    }

    public void Run()
    {
        try
        {
            // The server and user are written to the task log; the password is not.
            _logHelper.LogMessage($"Server {_cont.Host}, User {_cont.User}.");
            // The EvteTo hosts known from all EvteTo tasks are passed to the vCloud retriever
            // before connecting.
            var wmWareHostInfos = GetEvteToServers();

            var retrieverInfo = new VCloudConnectionConfig(_cont.Host, _cont.Port, _cont.User, _cont.Password,
                SelvoVio.MonitorServiceSettings.VcdRetrieveDataTimeoutSecDefault.ToTimeSpan(),
                SelvoVio.MonitorServiceSettings.CollectorVcdHttpRequestRetriesCountDefault);
            // Progress and warnings from the retriever go to the same ETProgress methods that
            // JobHyperV uses.
            var progressHandler = new ProgressEventHandler(_progress.IncrementTaskProgress);
            var warningHandler = new ProgressEventHandler(_progress.IncrementTaskProgressWarning);
            // No cancellation token is supplied, so retrieval only ends by finishing or failing.
            var cancelToken = CancellationToken.None;
            using (var retriever = new VCloudDataRetriever(retrieverInfo, progressHandler, warningHandler, cancelToken))
            {
                // The async connect and retrieve calls are waited on synchronously, and Connect
                // completes before Retrieve starts.
                retriever.Connect().GetAwaiter().GetResult();

                var result = retriever.Retrieve(wmWareHostInfos).GetAwaiter().GetResult();
                // A null result throws, and the general catch below logs it, marks the session
                // Failed and returns without rethrowing.
                if (result == null)
                {
                    throw new Exception("No data collected");
                }

                _logHelper.LogMessage("vCloud infrastructure collected.");
                // The root object's name and key from the result identify the container's root in
                // the save.
                _database.SaveToDatabase(result.Objects, result.RootObjectInfo.Name, result.RootObjectInfo.Key, result.Links);
            }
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
        catch (Exception exc)
        {
            ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, Severity.Error, exc.Message);
            BaseLog.WriteError(exc);
            ReporterLog.LogTaskException(_task, exc);
            _progress.SetSessionStatus(SessionStatus.Failed);
            if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException) 
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Lists host and instance UUID for every EvteTo container of every enumerating task. Tasks of
    /// other types are skipped, and duplicates are kept.
    /// </summary>
    private static List<WmWareHostInfo> GetEvteToServers()
    {
        var WmWareHostInfos = new List<WmWareHostInfo>();
        // Reads every task on each call; the list is not cached.
        var tasks = ServiceShared.DBService.GetAllTasks();
        foreach (var t in tasks)
        {
            if (t is not EnumeratingTask task)
            {
                continue;
            }

            if (task.TaskType == ReporterTaskType.EvteTo)
            {
                foreach (var container in task.Containers)
                {
                    if (container is EvteToContainer vmContainer)
                    {
                        WmWareHostInfos.Add(new WmWareHostInfo(vmContainer.Host, vmContainer.InstanceUuid));
                    }
                }
            }
        }

        return WmWareHostInfos;
    }
}
