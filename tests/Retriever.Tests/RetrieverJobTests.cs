using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyleno.Reporter.Settings;
using Cyleno.Retriever;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using DBCommon;
using DBPrivate;
using Microsoft.Data.SqlClient;
using MelneRio.Enums;
using MelneRio.NetSec;
using Utilities;
using VCenterStandIn;
using Xunit;

namespace Retriever.Tests;

/// <summary>
/// The retriever (106) as its start joins it, and each mode's job past the task lookup. SQL Server is a host these
/// machines lack: the reporter database points at a closed port, so every call of the stored-procedure layer fails
/// there with its SqlException. The session log and progress go through the program's shared DBService
/// (ServiceShared.DBService), which here keeps them in memory and lists the tasks a test gives it.
/// </summary>
[Collection("Retriever database")]
public class RetrieverJobTests
{
    private const string ClosedDatabase = "Data Source=127.0.0.1,1;Initial Catalog=CylenoOne;User ID=reporter;Password=none;Connect Timeout=1;Encrypt=False";

    private sealed class SessionLog : DBReporter.DBService
    {
        public readonly List<(Severity Severity, string Message)> Lines = new();
        public List<DBCommon.Task> Tasks = new();

        public override List<DBCommon.Task> GetAllTasks() => Tasks;

        public override int AddLog(ReporterTaskType taskType, int sessionID, Severity severity, string details)
        {
            lock (Lines)
                Lines.Add((severity, details));
            return 1;
        }

        public override int SetSessionProgress(ReporterTaskType taskType, int sessionID, int progress) => 1;
    }

    private readonly SessionLog _log = new();

    static RetrieverJobTests()
    {
        Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-retriever-repository.json"));
        ServiceSettings.OverridedSqlConnectionString = ClosedDatabase;
        // As the start does; its first read of the server settings fails, after the provider is set up.
        Assert.ThrowsAny<SqlException>(() => DBProvider.Initialize_(ClosedDatabase, TimeSpan.FromSeconds(5), 0, TimeSpan.FromMinutes(10), s => s, s => s));
    }

    public RetrieverJobTests()
    {
        SchedulingService.ServiceShared.DBService = _log;
    }

    private static (EnumeratingTask Task, TaskSession Session) NewTask(ReporterTaskType type, ITaskContainer container)
    {
        var task = new EnumeratingTask { ID = 7, TaskType = type };
        task.Containers.Add(container);
        return (task, new TaskSession { ID = 42, TaskID = 7, TaskType = type, ParentSessionID = -1 });
    }

    private static ETProgress Progress(DBCommon.Task task, TaskSession session) => new(() => false, session, task, true);

    private bool Logged(string text) => _log.Lines.Any(l => l.Message.Contains(text));

    [Fact]
    public void Start_ParsesItsArguments_AndEndsWithFailedAtTheReporterDatabase()
    {
        int Main(params string[] args) => (int)typeof(JobExecutor).Assembly.EntryPoint!.Invoke(null, new object[] { args })!;

        Assert.Equal((int)RetrieverReturnCode.Failed, Main("-Mode:Backup", "-TaskId:7"));
        Assert.Equal((int)RetrieverReturnCode.Failed, Main("-Mode:HyperV", "-TaskId:7", "-SessionId:42", "-UpdateTaskProgress:false"));
    }

    [Fact]
    public void Wrapper_WithABinding_OpensItsClosedConnectionForTheOwnerCheck()
    {
        var bound = DBProvider.BindID;
        DBProvider.BindID = 5;
        try
        {
            using var cmd = new DBReporter.DataAdapters.SetTaskStatus(new SqlConnection(ClosedDatabase));
            // The check reaches the database, as the call after it does.
            Assert.Throws<SqlException>(() => cmd.ExecuteNonQuery());
        }
        finally
        {
            DBProvider.BindID = bound;
        }
    }

    [Fact]
    public void EvteTo_CollectsTheVCenter_AndStopsAtTheWritersSession()
    {
        using var server = StandInServer.Start(Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json"));
        var policy = new NetSecPolicy();
        policy.AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());
        var cont = new EvteToContainer { ID = 3, HostCreds = new Credentials("administrator@vsphere.local", "Stand-in-1") { Host = "127.0.0.1", Port = server.Port } };
        using (var probe = SoapConnectionHelper.CreateSoapConnection(cont, policy))
            (cont.IsVirtualCenter, cont.ApiVersion, cont.InstanceUuid) = (probe.IsVC, probe.About.ApiVersion, probe.About.InstanceUuid);
        var (task, session) = NewTask(ReporterTaskType.EvteTo, cont);
        var progress = Progress(task, session);
        var logHelper = new LogHelper(m => _log.AddLog(task.TaskType, session.ID, Severity.Info, m), (m, s) => _log.AddLog(task.TaskType, session.ID, s, m), task);

        using var retriever = new ETDataRetriever(logHelper, progress, Cyleno.Reporter.Shared.Enums.LicenseType.Enterprise);
        retriever.Connect(cont, false, policy);
        // The business-view form of the collection: the other form first reads the excluded hosts from the
        // reporter database (ExcludedNodes), as the Hyper-V job does.
        var data = retriever.RetrieveData(true, cont.GetDatastoresToIgnoreNames());

        Assert.True(Logged("Initializing connection completed."));
        Assert.Contains(data.TheData.RetrieveContent(), c => c.obj.Value == "vm-20");
        var keys = ETDatabase.CreateEvteToConfig(retriever, data);
        Assert.Equal("127.0.0.1", keys.HostName);
        Assert.StartsWith("127.0.0.1", keys.VCObjectKey);
        // The data set is written under a writer session, which the reporter database opens.
        var database = new ETDatabase(progress, logHelper, session, Cyleno.Reporter.Shared.Enums.ProductType.Enterprise);
        Assert.ThrowsAny<SqlException>(() => database.SaveToDatabaseEvteTo(cont, retriever, new VIDatasetCreator.Config(), data));
    }

    [Fact]
    public void EvteTo_LinksPscGroups_AndKeepsThemThroughTheirJson()
    {
        var pscs = new Cyleno.Retriever.Partitioning.VCs_By_PSCs();
        pscs.AddVC("PSC-A", "vc1");
        pscs.AddVC("PSC-B", "vc2");
        pscs.AddVC("PSC-C", "vc3");
        pscs.AddLinkedPsc("PSC-A", new[] { "PSC-B" });
        // Linking PSC-C to PSC-A merges the two groups.
        pscs.AddLinkedPsc("PSC-C", new[] { "PSC-A" });
        Assert.Equal(new[] { "vc1", "vc2" }, pscs.GetOtherVCsForPSC_FromVC("vc3").OrderBy(v => v));

        var restored = new Cyleno.Retriever.Partitioning.VCs_By_PSCs();
        restored.SetJson(pscs.GetPscByVcJson(), pscs.GetPscByNameJson());
        Assert.Equal(new[] { "vc1", "vc2" }, restored.GetOtherVCsForPSC_FromVC("vc3").OrderBy(v => v));
    }

    [Fact]
    public void HyperV_ReadsTheExcludedHostsFromTheReporterDatabase_BeforeWmi()
    {
        var cont = new HyperVContainer { ID = 4, Host = "hvnode1.lab.local", User = @"LAB\reporter", Password = "P@ssw0rd", RootType = HyperVRootType.Host };
        var (task, session) = NewTask(ReporterTaskType.HyperV, cont);
        var progress = Progress(task, session);
        var job = new JobHyperV(progress, task, new ETDatabase(progress, new LogHelper(m => { }, (m, s) => { }, task), session, Cyleno.Reporter.Shared.Enums.ProductType.Enterprise), session, cont);

        // Where the database cannot be read, the excluded-host list stays unset (ExcludedNodes logs the failure) and
        // the job stops at its copy, before it connects to WMI; nothing is logged for the session.
        Assert.Throws<ArgumentNullException>(job.Run);
        Assert.Null(DBReporter.DBClasses.ExcludedNodes.Nodes);
        Assert.Empty(_log.Lines);
    }

    [Fact]
    public void Aggregate_StartsWithTheLegacySchemeSync_OnTheReporterDatabase()
    {
        DBCommon.Task task = new AggregatePropertiesTask { ID = 8, TaskType = ReporterTaskType.AggregatePropertiesTask };
        var session = new TaskSession { ID = 43, TaskID = 8, TaskType = task.TaskType };
        var progress = Progress(task, session);
        var database = new ETDatabase(progress, new LogHelper(m => { }, (m, s) => { }, task), session, Cyleno.Reporter.Shared.Enums.ProductType.Enterprise);

        Assert.ThrowsAny<SqlException>(new JobAggregate(progress, task, database, session).Run);
        Assert.Equal("Synchronizing reporting schemes.", _log.Lines[0].Message);
        Assert.Contains(_log.Lines, l => l.Severity == Severity.Error && l.Message.StartsWith("Failed to save the collected object properties."));
    }
}
