/*
 * Tests how the report viewer reads report data files, runs its report writers and starts under
 * Mono. WriteVmr builds a small inventory with DataSetCreator and writes it as XML into a folder
 * unique to this run. Each test then hands the file to VmrReader, to the task engine through
 * Generate, to XMLWriter, to the split engine, to the main window or to a child ReportViewer.exe
 * process. Generate and the window test attach handlers to the engine's and notificator's static
 * events and remove them afterwards, because those events outlive each test. Tests that lower
 * MaximumShapesOnPage restore the old value in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DataSetLib.Vmr;
using DataSets;
using GUIUtils;
using ReportViewer;
using ReportWriters;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The report viewer (115) with its report writers (012) under Mono: report data files made here, reports
    /// written to a folder of their own, Visio and Excel played by their stand-ins. Starts of the program run it
    /// as a child process with a home folder of its own (its settings and default reports folder).
    /// </summary>
    [Collection("ReportViewer")]
    public class ReportViewerTests
    {
        /// <summary>
        /// The GUID in "N" format, 32 hex digits without hyphens, keeps each run's files apart.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "reportviewer-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The SpreadsheetML namespace, used to find Worksheet, Table, Row and Cell elements and
        /// the Name attribute.
        /// </summary>
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        static ReportViewerTests()
        {
            // The process has one default log (the first BaseLog.Init places it), which the report writers
            // would take for themselves; the settings tool's tests, which read theirs back, place it first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsToolTests).TypeHandle);
            // Reports written without a folder of their own go to Root/Reports.
            Directory.CreateDirectory(Root);
            GUIVIAPI.Config.m_ReportsFolder = Path.Combine(Root, "Reports");
        }

        /// <summary>
        /// A report data file as the reporter writes one: a folder, a datacenter, a cluster with a host and two
        /// VMs, a single host with one VM (types as the reporter names them), a VM renamed between two
        /// collections, and the reports asked for.
        /// </summary>
        private static string WriteVmr(string name, params Action<DataSetVi>[] reports)
        {
            // The creator builds rows into its own DataSet, which ds refers to.
            var creator = new DataSetCreator();
            var ds = creator.DataSet;
            var objects = new[]
            {
                new[] { "f1", VIObjectType.Folder.ToString(), "Datacenters" },
                new[] { "dc1", VIObjectType.Datacenter.ToString(), "DC One" },
                new[] { "cl1", VIObjectType.ClusterComputeResource.ToString(), "Cluster A" },
                new[] { "h1", VIObjectType.HostSystem.ToString(), "esx1.lab" },
                new[] { "h2", VIObjectType.HostSystem.ToString(), "esx2.lab" },
                new[] { "vm1", VIObjectType.VirtualMachine.ToString(), "web01" },
                new[] { "vm2", VIObjectType.VirtualMachine.ToString(), "db01" },
                new[] { "vm3", VIObjectType.VirtualMachine.ToString(), "app01" },
            };
            // Two collections, ids 1 and 2; every object is first added in collection 1.
            creator.AddDate(1, new DateTime(2026, 1, 5));
            creator.AddDate(2, new DateTime(2026, 1, 6));
            for (int i = 0; i < objects.Length; i++)
            {
                creator.AddObject(objects[i][0], objects[i][1], objects[i][2]);
                // The object history id is the index plus one, and each Name property id is index
                // × 10 + 1, from 1 to 71.
                creator.AddObjectHistory(i + 1, objects[i][0], objects[i][1], 1, -1, objects[i][2]);
                creator.AddPropertyHistory(i * 10 + 1, i + 1, "Name", 1, 1, false, (int)VIPropType.Name, "Name", "", objects[i][2], null);
            }
            // History row 6 is vm1, at index 5, so web01 gets a second Name value in collection 2;
            // id 100 avoids the ids used above.
            creator.AddPropertyHistory(100, 6, "Name", 1, 2, false, (int)VIPropType.Name, "Name", "", "web01-renamed", null);
            foreach (var link in new[] { "f1/dc1", "dc1/cl1", "dc1/h2", "cl1/h1", "h1/vm1", "h1/vm2", "h2/vm3" }.Select(l => l.Split('/')))
            {
                // The connector type joins the parent's and the child's types, for example
                // "Datacenter" + "ClusterComputeResource" for dc1/cl1.
                creator.AddConnector(link[0], link[1], ds.DataTableObjects.FindByKey(link[0]).Type + ds.DataTableObjects.FindByKey(link[1]).Type);
            }
            // The summary says root f1 holds three VMs; the raw data test expects the row
            // "VirtualMachine3" from it.
            var summary = ds.DataTableObjectTypeSummary.NewDataTableObjectTypeSummaryRow();
            summary.RootKey = "f1";
            summary.RootName = "Datacenters";
            summary.ObjectType = (int)VIObjectType.VirtualMachine;
            summary.Count = 3;
            ds.DataTableObjectTypeSummary.Rows.Add(summary);
            // Version, caption, root, collection path and history window are written as dataset
            // options; the root key matches the summary row.
            DataSetOptions.AddVersionToDataSet(ds, new Version(1, 0, 0));
            DataSetOptions.ReportCaptionToDatatable(ds, "Lab");
            DataSetOptions.RootObjectKeyToDatatable(ds, "f1");
            DataSetOptions.RootNameToDatatable(ds, "Datacenters");
            DataSetOptions.CollectionPathToDatatable(ds, "vc.lab");
            DataSetOptions.CollectionDateToDatatable(ds, "1/6/2026");
            DataSetOptions.HistoryStartDateToDatatable(ds, new DateTime(2026, 1, 1));
            DataSetOptions.HistoryEndDateToDatatable(ds, new DateTime(2026, 1, 7));
            // Report callbacks run last, so they can add objects, properties and options to the
            // finished inventory.
            foreach (var report in reports)
            {
                report(ds);
            }
            var path = Path.Combine(Root, name);
            // IgnoreSchema writes the data only.
            ds.WriteXml(path, XmlWriteMode.IgnoreSchema);
            return path;
        }

        /// <summary>
        /// Adds the configuration drawing report; its signature fits the params callbacks of
        /// WriteVmr.
        /// </summary>
        private static void VisioConfiguration(DataSetVi ds) => DataSetOptions.VisioConfigurationReportToDataSet(ds, null);

        /// <summary>Queues the file's reports and waits for the queue to finish; gives back each message's type and text.</summary>
        private static List<Tuple<Notificator.MessageType, string>> Generate(string file)
        {
            // Locked in the handler, since notifications can come on a thread other than the
            // test's.
            var messages = new List<Tuple<Notificator.MessageType, string>>();
            var done = new ManualResetEventSlim();
            Notificator.MsgEventHandler onMessage = (Notificator.Message msg, out TasksStatesCommands command) =>
            {
                // Every message answers Run, so no notification halts the queue.
                command = TasksStatesCommands.Run;
                lock (messages)
                    messages.Add(Tuple.Create(msg.Type, msg.MsgString));
            };
            TaskManagementEngine.AllTaskCompletedEvHandler onDone = () => done.Set();
            Notificator.MsgEvent += onMessage;
            // Attached before the file is queued, so a fast completion cannot be missed.
            TaskManagementEngine.Instance().AllTaskCompletedEv += onDone;
            try
            {
                TaskManagementEngine.Instance().AddTasksFromFile(file);
                // Waits up to two minutes; on timeout the failure text lists the messages
                // collected so far.
                Assert.True(done.Wait(TimeSpan.FromMinutes(2)), string.Join("\n", messages));
            }
            finally
            {
                // Removed in finally because the events are static and would keep calling these
                // handlers in later tests.
                Notificator.MsgEvent -= onMessage;
                TaskManagementEngine.Instance().AllTaskCompletedEv -= onDone;
            }
            return messages;
        }

        /// <summary>The window's handlers on the engine's and the notificator's events (the program has one window for its life).</summary>
        private static void Unsubscribe(MainForm form)
        {
            // A delegate created for the same target and method equals the one the window added,
            // so -= removes it; the names must match the window's handler methods.
            Notificator.MsgEvent -= (Notificator.MsgEventHandler)Delegate.CreateDelegate(typeof(Notificator.MsgEventHandler), form, "MainForm_MsgEvent");
            var engine = TaskManagementEngine.Instance();
            engine.AllTaskCompletedEv -= (TaskManagementEngine.AllTaskCompletedEvHandler)Delegate.CreateDelegate(
                typeof(TaskManagementEngine.AllTaskCompletedEvHandler), form, "MainForm_AllTaskCompletedEv");
            engine.StartGeneration -= (TaskManagementEngine.StartGenerationEvHandler)Delegate.CreateDelegate(
                typeof(TaskManagementEngine.StartGenerationEvHandler), form, "MainForm_StartGeneration");
        }

        /// <summary>
        /// Finds the sheet by its ss:Name attribute; Single throws if no sheet or several sheets
        /// have that name.
        /// </summary>
        private static IEnumerable<XElement> Rows(string spreadsheetMl, string sheet) =>
            XDocument.Load(spreadsheetMl).Root.Elements(Ss + "Worksheet")
                .Single(w => (string)w.Attribute(Ss + "Name") == sheet).Element(Ss + "Table").Elements(Ss + "Row");

        private static Process Start(string home, params string[] args)
        {
            // Runs mono with the viewer's path and the arguments, each wrapped in double quotes.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportViewer.exe") }
                .Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // HOME points to a folder created for this start, so the child's settings and default
            // reports folder stay in it.
            start.EnvironmentVariables["HOME"] = Directory.CreateDirectory(home).FullName;
            var process = Process.Start(start);
            // Asynchronous reads keep both redirected streams drained, so a full output pipe
            // cannot block the child.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        private static string[] WaitForFiles(string folder, string pattern)
        {
            // Polls up to 600 × 200 ms, that is 120 s, searching subfolders too; gives an empty
            // array on timeout.
            for (int i = 0; i < 600; i++)
            {
                var files = Directory.Exists(folder) ? Directory.GetFiles(folder, pattern, SearchOption.AllDirectories) : new string[0];
                if (files.Length > 0)
                    return files;
                Thread.Sleep(200);
            }
            return new string[0];
        }

        [Fact]
        public void OpensReportDataFileAndRejectsOtherFiles()
        {
            var reader = new VmrReader(WriteVmr("open.vmr", VisioConfiguration));
            // The file written above must pass the reader's version check.
            Assert.True(reader.CheckVersion());
            // Adds a root object under key _VI_ and links it to the file's root f1, as the asserts
            // below check.
            reader.AddVIObjectIfNecessary("_VI_");
            reader.AddChainsIfNecessary();
            Assert.Equal("Virtual Infrastructure", reader.DataSet.DataTableObjects.FindByKey("_VI_").Value);
            Assert.Contains(reader.DataSet.DataTableConnectors, c => c.Key == "_VI_" && c.ChildKey == "f1");
            // The chains must include the datacenter-to-cluster link that the inventory contains.
            Assert.Contains(reader.DataSet.Chain, c => c.ParentType == (int)VIObjectType.Datacenter && c.ChildType == (int)VIObjectType.ClusterComputeResource);
            // Each task holds a reference; the last release closes the file.
            reader.AddRef();
            // After AddRef the reader needs two releases: the first leaves it open, the second
            // closes it.
            reader.Release();
            Assert.False(reader.Closed);
            reader.Release();
            Assert.True(reader.Closed);

            var other = Path.Combine(Root, "other.vmr");
            File.WriteAllText(other, "not a report data file");
            // Plain text makes the constructor throw; the engine reports the same file as an
            // Exception whose message starts with "Wrong format.".
            Assert.Throws<VmrReader.VmrCurruptedException>(() => new VmrReader(other));
            var error = Assert.Throws<Exception>(() => TaskManagementEngine.Instance().AddTasksFromFile(other));
            Assert.StartsWith("Wrong format.", error.Message);
        }

        [Fact]
        public void GeneratesRawDataExcelReportAsSpreadsheetMl()
        {
            var messages = Generate(WriteVmr("raw.vmr", DataSetOptions.RawDataExcelReportToDataSet));

            Assert.Contains(messages, m => m.Item1 == Notificator.MessageType.SUCCESS);
            // Single requires exactly one data source file among all subfolders.
            var source = Directory.GetFiles(GUIVIAPI.Config.m_ReportsFolder, "Raw data analysis report_datasource*.xlsx", SearchOption.AllDirectories).Single();
            // Each row becomes the list of its cell values; data[0] is the header row.
            var data = Rows(source, "Data").Select(r => r.Elements(Ss + "Cell").Select(c => c.Value).ToList()).ToList();
            Assert.Equal(new[] { "Root", "Location", "ObjectType", "Name", "Property name", "Property index", "Date", "Value" }, data[0]);
            // The object is named as last collected; its Name property row carries the value it was added with.
            Assert.Contains(data, r => r[2] == VIObjectType.VirtualMachine.ToString() && r[3] == "web01-renamed" && r[4] == "Name" && r[7] == "web01");
            // A row's Value joins its cell texts, so the type and the count 3 from the summary
            // read "VirtualMachine3".
            Assert.Contains(Rows(source, "Summary"), r => r.Value == VIObjectType.VirtualMachine.ToString() + "3");
            // The template linked to it is saved beside it, with the sheets that have no data hidden.
            var report = Directory.GetFiles(GUIVIAPI.Config.m_ReportsFolder, "*Raw_Data*.xlsx", SearchOption.AllDirectories).Single();
            var allocated = XDocument.Load(report).Root.Elements(Ss + "Worksheet").Single(w => (string)w.Attribute(Ss + "Name") == "Storage Allocated");
            Assert.Equal("SheetHidden", allocated.Descendants().Single(e => e.Name.LocalName == "Visible").Value);
        }

        [Fact]
        public void InventoryReportWritesDiskSizeAsNumberOnCommaDecimalMachine()
        {
            // web01 alone, in the business view's group Env/Prod, with a disk of 1,536 KB.
            var ds = new VmrReader(WriteVmr("disk.vmr", d =>
            {
                // Under de-DE the comma is the decimal separator, yet 1,536 KB must come out as
                // 1536 ÷ 1024 = 1.5 MB, written with a dot.
                new DataSetCreator(d).AddProperty("vm1", 0, "Virtual Disk 1 summary", "1,536 KB", false);
                new DataSetCreator(d).AddProperty("vm1", 0, "Env", "Env", "Prod", false);
                DataSetOptions.BusinessViewGroupsToDatatable(d, "<custom:businessview><category Name=\"Env\"><group>Prod</group></category></custom:businessview>");
            })).DataSet;
            var config = new ExcelReportConfig { bInventoryReport = true, PathInfo = ReportWriters.ReportFormatters.Reporter.Visio.Utils.GeneratePathInfoForExcel_(Path.Combine(Root, "Inventory")) };
            var culture = Thread.CurrentThread.CurrentCulture;
            // The culture changes for this thread only and is restored in finally.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(new XMLWriter(ds, new Notificator("inventory"), config).GenerateReport());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The inventory sheet must hold the disk size as a numeric column with 1.5.
            Assert.Contains(Rows(config.PathInfo.InventoryReport_FileName, "Cyleno ONE Reporter"),
                r => r.Elements(Ss + "Cell").Select(c => c.Value).SequenceEqual(new[] { "Virtual Disk 1 summary(MB) numeric", "1.5" }));
        }

        [Fact]
        public void StorageReportKeepsEachVmsSnapshotFileApart()
        {
            // web01 and db01 on esx1.lab each have a snapshot file 1 on ds1, labelled without property ids.
            var ds = new VmrReader(WriteVmr("snapshots.vmr", d =>
            {
                // Adds datastore ds1 to host h1 and connects both VMs to it.
                var creator = new DataSetCreator(d);
                creator.AddObject("ds1", VIObjectType.Storage.ToString(), "ds1");
                creator.AddConnector("h1", "ds1", "HostSystemStorage");
                foreach (var vm in new[] { "vm1", "vm2" })
                {
                    var name = d.DataTableObjects.FindByKey(vm).Value;
                    creator.AddConnector("ds1", vm, "StorageVirtualMachine");
                    // The folder in the expected path comes from the Vmx File and the file name
                    // from the snapshot property, both per VM.
                    creator.AddProperty(vm, 0, "Vmx File", "[ds1] " + name + "/" + name + ".vmx", false);
                    creator.AddProperty(vm, 0, "Snapshot file 1 Name", name + "-000001.vmdk", false);
                }
                // Clearing PropertyID leaves the label alone to tell the two VMs' snapshot
                // properties apart.
                foreach (var p in d.DataTableProperties.Where(p => p.Label.StartsWith("Snapshot")))
                    p["PropertyID"] = DBNull.Value;
            })).DataSet;
            var config = new ExcelReportConfig { bStorageReport = true, PathInfo = ReportWriters.ReportFormatters.Reporter.Visio.Utils.GeneratePathInfoForExcel_(Path.Combine(Root, "Storage")) };
            new XMLWriter(ds, new Notificator("storage"), config).GenerateReport();
            var cells = Rows(config.PathInfo.StorageMatrix_FileName, "Data").SelectMany(r => r.Elements(Ss + "Cell")).Select(c => c.Value).ToList();
            Assert.Contains("[ds1] web01/web01-000001.vmdk", cells);
            Assert.Contains("[ds1] db01/db01-000001.vmdk", cells);
            // A mixed-up pairing would join web01's folder with db01's file.
            Assert.DoesNotContain("[ds1] web01/db01-000001.vmdk", cells);
        }

        [Fact]
        public void MainWindowGeneratesVisioReportThroughVisio()
        {
            var file = WriteVmr("visio.vmr", VisioConfiguration);
            try
            {
                using (var form = new MainForm(string.Empty))
                {
                    form.Show();
                    Application.DoEvents();
                    // The window took its reports folder from the settings; the test's own is used instead.
                    GUIVIAPI.Config.m_ReportsFolder = Path.Combine(Root, "Reports");
                    // Queues the file directly on the engine; the window's list shows the task.
                    TaskManagementEngine.Instance().AddTasksFromFile(file);
                    var tasks = form.Controls.OfType<ListView>().Single();
                    // Pumps messages for up to 1200 × 50 ms, that is 60 s, while the engine is
                    // generating or the list is still empty.
                    for (int i = 0; i < 1200 && (TaskManagementEngine.IsGenerating || tasks.Items.Count == 0); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // The last row is the newest task; its Details text is the failure message if
                    // it did not succeed.
                    var task = tasks.Items[tasks.Items.Count - 1];
                    Assert.True(task.Text == "Success", task.SubItems["Details"].Text);
                    Assert.Equal(file, task.SubItems["VMRFileName"].Text);
                    // Detached before the window is disposed, so the static events cannot call
                    // into a disposed window.
                    Unsubscribe(form);
                }
            }
            finally
            {
                // Closed whether or not the window part passed.
                LocalRemoting.RemotingServer.Close();
            }
            // The add-in drew the page in Visio and saved the drawing: the objects as shapes, their links as glued connectors.
            var drawing = XDocument.Load(Directory.GetFiles(GUIVIAPI.Config.m_ReportsFolder, "EvteTo Configuration*.vsd", SearchOption.AllDirectories).Single());
            var page = drawing.Root.Element("Pages").Element("Page");
            Assert.Equal("EvteTo Configuration", (string)page.Attribute("Name"));
            Assert.Contains(page.Elements("Shape"), s => (string)s.Attribute("Text") == "DC One");
            Assert.Contains(page.Elements("Shape"), s => (string)s.Attribute("Text") == "Cluster A");
            // The master is picked by the object type's name: the single host is drawn as an ESX server.
            Assert.Contains(page.Elements("Shape"), s => (string)s.Attribute("Text") == "esx2.lab" && (string)s.Attribute("Master") == "ESX");
            // A connector's End cell must be glued to the shape whose ID matches its To attribute
            // and whose text is Cluster A.
            Assert.Contains(page.Elements("Connect"), c => (string)c.Attribute("Cell") == "End"
                && page.Elements("Shape").Any(s => (string)s.Attribute("ID") == (string)c.Attribute("To") && (string)s.Attribute("Text") == "Cluster A"));
        }

        [Fact]
        public void ReportOfSplitInfrastructureGetsIndexLinkingItsParts()
        {
            var ds = new VmrReader(WriteVmr("split.vmr", VisioConfiguration)).DataSet;
            // The original limit is kept and restored in finally, since the setting is static.
            var shapes = ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage;
            try
            {
                // One VM a page: the cluster (two VMs) and the single host (one) become parts of their own.
                ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage = 1;
                // The shared settings are set before the split engine and the initializer are
                // built.
                VisioReport.Shared.Initialize(new VisioReport.VisioReportsConfig { ReportsCaption = "Lab" }, new VisioReport.UserNotificator(new Notificator("split")));
                var split = new VisioReport.SplitEngine(ds);
                split.SplitInfrastructure();
                var initializer = new VisioReport.ReportsInitializer(ds, split, Path.Combine(Root, "Split"));
                initializer.InitializeReports(DataSetOptions.VisioReportGuid.ToString());
                var documents = initializer.CreateDocuments();

                // The index comes first, followed by the two parts of the split.
                Assert.Equal(new[] { "Index", "EvteTo Configuration 1", "EvteTo Configuration 2" }, documents.Documents.Select(d => d.Name));
                // Only the index is opened.
                Assert.Equal(new[] { documents.Index.FileName }, documents.FileNamesToOpen);
                // Every page of each part links back to the index by its file name.
                Assert.All(documents.Documents.Skip(1).SelectMany(d => d.Pages), p => Assert.Equal(Path.GetFileName(documents.Index.FileName), p.LinkToHome));
            }
            finally
            {
                ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage = shapes;
            }
        }

        [Fact]
        public void SplitFillsEachPartUpToTheShapeLimitAndKeepsOversizedHosts()
        {
            var shapes = ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage;
            try
            {
                // Two shapes a page: four hosts of one VM and one disk each go in two parts of two.
                ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage = 2;
                var folder = new VisioReport.VISplitting.FakeTreeNode("folder", new List<DataSetVi.DataTableObjectsRow>());
                for (int i = 0; i < 4; i++)
                    folder.AddChildNode(new VisioReport.VISplitting.FakeTreeNode("host" + i, new List<DataSetVi.DataTableObjectsRow>()) { VMsCount = 1, VirtualDisksCount = 1 });
                Assert.Equal(new[] { 2, 2 }, VisioReport.VISplitting.VISplitter.SplitByVMsCount(folder).Select(p => p.Roots.Count));
                Assert.Equal(new[] { 2, 2 }, VisioReport.VISplitting.VISplitter.SplitByVDisksCount(folder).Select(p => p.Roots.Count));

                // A host whose disks alone pass the limit is a part of its own.
                var host = new VisioReport.VISplitting.FakeTreeNode("big", new List<DataSetVi.DataTableObjectsRow>()) { VirtualDisksCount = 3 };
                var parent = new VisioReport.VISplitting.FakeTreeNode("parent", new List<DataSetVi.DataTableObjectsRow>());
                parent.AddChildNode(host);
                // Three disks exceed the limit of 2, so the result holds only that host.
                Assert.Equal(new[] { host.Key }, VisioReport.VISplitting.VISplitter.SplitByVDisksCount(parent).SelectMany(p => p.Roots).Select(r => r.Key));
            }
            finally
            {
                ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage = shapes;
            }
        }

        [Fact]
        public void HiddenStartGeneratesQueueWithoutWindowAndEnds()
        {
            // A home folder for this start only.
            var home = Path.Combine(Root, "home-hidden");
            var file = WriteVmr("hidden.vmr", DataSetOptions.RawDataExcelReportToDataSet);
            using (var viewer = Start(home, "-hidden", file))
            {
                // With -hidden the viewer processes its queue and exits; it gets 120 s.
                Assert.True(viewer.WaitForExit(120000), "the hidden viewer did not end");
            }
            // Without a reports folder set, reports go to "My Cyleno Reports" in the home folder.
            Assert.NotEmpty(WaitForFiles(Path.Combine(home, "My Cyleno Reports"), "Raw data analysis report_datasource*.xlsx"));
        }

        [Fact]
        public void SecondStartHandsItsFileToTheFirstOverIpc()
        {
            var home = Path.Combine(Root, "home-first");
            var file = WriteVmr("second.vmr", VisioConfiguration);
            // The file in the temp folder marks a running first instance; deleting it first means
            // its appearance signals that the new instance is ready.
            var port = Path.Combine(Path.GetTempPath(), "ReportViewerPortName");
            File.Delete(port);
            using (var first = Start(home))
            {
                try
                {
                    // Waits up to 300 × 100 ms for the file, then one more second.
                    for (int i = 0; i < 300 && !File.Exists(port); i++)
                        Thread.Sleep(100);
                    Thread.Sleep(1000);
                    using (var second = Start(Path.Combine(Root, "home-second"), file))
                    {
                        Assert.True(second.WaitForExit(60000), "the second start did not end");
                        // The second start must exit with 0 after handing over its file.
                        Assert.Equal(0, second.ExitCode);
                    }
                    // The first instance queued the file it was handed and made its report in its own folder.
                    Assert.NotEmpty(WaitForFiles(Path.Combine(home, "My Cyleno Reports"), "EvteTo Configuration*.vsd"));
                    // No report may appear in the second start's home folder.
                    Assert.False(Directory.Exists(Path.Combine(Root, "home-second", "My Cyleno Reports")));
                }
                finally
                {
                    // The first instance does not exit during the test, so it is killed.
                    first.Kill();
                }
            }
        }
    }
}
