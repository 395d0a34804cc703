/*
 * Runs one Hyper-V collection job for a single HyperVContainer. Run derives the container's object
 * key from its root type, copies the excluded nodes, and points the Hyper-V exclusion check at the
 * database's excluded VM list. It then creates a HyperVDataRetriever wired to the task progress
 * events, retrieves the objects and links, and saves them through ETDatabase.SaveToDatabaseHyperV.
 * Most errors are logged, mark the session Failed and are swallowed.
 */
using DBCommon;
using DBCommon.Enums;
using DBReporter.DBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Threading;
using Utilities;
using Cyleno.Retriever.HyperV;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;
using Cyleno.Retriever.WMI;
using Cyleno.StructuredLogging;

namespace Cyleno.Retriever;

internal class JobHyperV
{
    private readonly EnumeratingTask _task;
    private readonly TaskSession _session;
    private readonly HyperVContainer _cont;
    private readonly ETProgress _progress;
    private readonly ETDatabase _database;

    private static Serilog.ILogger Log => LogProvider.GetLogger();

    /// <summary>
    /// All arguments are required; a null one throws ArgumentNullException.
    /// </summary>
    public JobHyperV(ETProgress progress, EnumeratingTask task, ETDatabase database, TaskSession session,
        HyperVContainer cont)
    {
        _task = task ?? throw new ArgumentNullException(nameof(task));
        _session = session ?? throw new ArgumentNullException(nameof(session));
        _progress = progress ?? throw new ArgumentNullException(nameof(progress));
        _cont = cont ?? throw new ArgumentNullException(nameof(cont));
        _database = database ?? throw new ArgumentNullException(nameof(database));
    }

    public void Run()
    {
        var hvServer = _cont.Host;
        string objKey = null;

        BaseLog.WriteInfo($"Generating HV container key. Hyper-V server: {hvServer}; Root type: {_cont.RootType}.");
        // Standalone hosts get a cluster key, hosts a host key and SCVMM servers a server key. Any
        // other root type leaves objKey null, which is logged through StrToNotNullStr and passed
        // on to the save.
        switch (_cont.RootType)
        {
            case HyperVRootType.StandaloneHost:
                objKey = ObjectKeyGenerator.GenerateHVClusterKey(_cont.Host);
                break;
            case HyperVRootType.Host:
                objKey = ObjectKeyGenerator.GenerateHVHostKey(_cont.Host);
                break;
            case HyperVRootType.SCVMMServer:
                objKey = ObjectKeyGenerator.GenerateSCVMMServerKey(_cont.Host);
                break;
        }

        BaseLog.WriteInfo($"HV key: {Utilities.Utils.StrToNotNullStr(objKey)}. Initialize HV retriever...");

        // A copy of the excluded node keys is handed to the retriever and also used for the host
        // exclusion check below.
        var excludedNodes = new List<string>(ExcludedNodes.Nodes);
        Cyleno.Retriever.HyperV.ExcludedVMs.SetContainsFunc(DBReporter.DBClasses.ExcludedVMs.Contains);

        // The using declaration disposes the retriever when Run exits, after the finally block
        // below has detached the handlers.
        using var hvRetriever = HyperVDataRetriever.Create(hvServer, _cont.Port,
            new Credentials(_cont.User, _cont.Password), _cont.RootType,
            _task.ID, excludedNodes);
            
        hvRetriever.OnProgress += _progress.IncrementTaskProgress;
        hvRetriever.OnWarning += _progress.IncrementTaskProgressWarning;

        try
        {
            BaseLog.WriteInfo("Retrieve HV data.");
            hvRetriever.RetrieveData();
            
            var isHostExcluded = false;
            // An empty result is an error unless the container's root is a host that is itself
            // excluded; the host key is built from the full host name and matched ignoring case.
            if (_cont.RootType == HyperVRootType.Host)
            {
                var hostKey = ObjectKeyGenerator.GenerateHVHostKey(Host.CreateFullName(hvServer));
                isHostExcluded = excludedNodes.Contains(hostKey.ToLower(), StringComparer.CurrentCultureIgnoreCase);
            }
            
            if (!isHostExcluded)
            {
                if (hvRetriever.Objects == null || hvRetriever.Objects.Count == 0)
                {
                    throw new Exception("No data collected");
                }
            }
                
            BaseLog.WriteInfo("Save HV data.");
            // With an excluded host, the save runs even when Objects is null or empty.
            _database.SaveToDatabaseHyperV(hvRetriever.Objects, hvServer, objKey, hvRetriever.Links);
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
        finally
        {
            try
            {
                // Detaches the progress handlers so the retriever no longer references this job's
                // progress object.
                hvRetriever.OnProgress -= _progress.IncrementTaskProgress;
                hvRetriever.OnWarning -= _progress.IncrementTaskProgressWarning;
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
}
