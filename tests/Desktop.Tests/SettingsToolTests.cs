using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MelneRio.SettingsTool;
using MelneRio.SettingsTool.Controls;
using MonitorGrpcStandIn;
using SelvoVio;
using Xunit;

// Mono's Windows Forms keeps one message loop per process well: the desktop tools' tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Desktop.Tests
{
    /// <summary>
    /// The settings tool (114) under Mono: its services come from the service manager stand-in's file, its
    /// settings from Mono's registry (values set here are removed again), its log from a folder of its own.
    /// </summary>
    [Collection("SettingsTool")]
    public class SettingsToolTests
    {
        /// <summary>
        /// A fresh folder per run keeps files of earlier or concurrent runs apart. "N" gives the
        /// GUID without hyphens.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "settingstool-tests-" + Guid.NewGuid().ToString("N"));

        static SettingsToolTests()
        {
            Directory.CreateDirectory(Root);
            // One service per line, as its name and its state.
            File.WriteAllText(Path.Combine(Root, "services.txt"), "CylenoDCS Running\nCylenoRSS Stopped\n");
            Environment.SetEnvironmentVariable("SERVICES_STANDIN_REPOSITORY", Path.Combine(Root, "services.txt"));
            Utilities.BaseLog.Init("SettingsTool", Path.Combine(Root, "Logs"), false);
        }

        /// <summary>
        /// Waits at most 600 rounds of 50 ms, about 30 s. On timeout it returns without failing,
        /// and the caller's assertions report it.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Depth-first: direct children are checked before descending into each child in order.
        /// Returns null when no control of type T exists.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
            => parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>
        /// NativeMethods.Set takes the value before the name. A null value is used below to remove
        /// a setting again.
        /// </summary>
        private static void Set<T>(NativeMethods.SettingsHandle handle, string name, T value) => NativeMethods.Set(handle, value, name);

        [Fact]
        public void OpensMainWindowWithItsPanels()
        {
            using (var form = new SettingsForm(true))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(3, form.tabControl.TabPages.Count);
                // The monitoring service is installed (the stand-in lists it); SQL Server cannot be reached.
                Assert.True(form.serverPanel.Enabled);
                Assert.False(form.scalabilityPanel.Enabled);
                Assert.Equal(System.ServiceProcess.ServiceControllerStatus.Running, Find<ManageServiceControl>(form.serverPanel).Status);
            }
        }

        [Fact]
        public void SavesPerformanceCacheSettingAndAuditsIt()
        {
            try
            {
                using (var form = new SettingsForm(false))
                {
                    form.Show();
                    Application.DoEvents();
                    var cache = Find<PerfCacheControl>(form.serverPanel);
                    // The checkbox is flipped from the stored value, so saving always changes it
                    // whatever the registry held before.
                    cache.cbUseDiskCache.Checked = !MonitorServiceSettings.UseDiskPerfCache;
                    bool expected = cache.cbUseDiskCache.Checked;
                    cache.tbCachePath.Text = Path.Combine(Root, "PerfCache");
                    form.btnSave.PerformClick();

                    // Clearing the cache makes the next reads come from the registry, which proves
                    // the save reached it.
                    NativeMethods.ClearCache(MonitorServiceSettings.get_handle());
                    Assert.Equal(expected, MonitorServiceSettings.UseDiskPerfCache);
                    Assert.Equal(Path.Combine(Root, "PerfCache"), MonitorServiceSettings.DiskPerfCachePath);
                    Assert.Contains("Cyleno ONE Monitoring Service", form.lblStatus.Text);
                    Assert.Contains(MelneRio.Audit.Audit.Events, e => e.changes != null && e.changes.Any(c => c.name == "Performance.DiskPerfCachePath"));
                }
            }
            finally
            {
                // Removed again so that later runs start from the defaults.
                Set<object>(MonitorServiceSettings.get_handle(), "UseDiskPerfCache", null);
                Set<object>(MonitorServiceSettings.get_handle(), "DiskPerfCachePath", null);
            }
        }

        [Fact]
        public void ExportsLogsWithWhatTheMonitorPreparedToZip()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string zip = Path.Combine(Root, "logs.zip");
            try
            {
                Set(MonitorServiceSettings.get_handle(), "GrpcServerHostname", "127.0.0.1");
                Set(MonitorServiceSettings.get_handle(), "GrpcServerPort", port);
                Set(MonitorServiceSettings.get_handle(), "GrpcInsecureConnection", true);
                // The export reports back on the window's thread, as under Application.Run.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                using (var monitor = new MonitorStandIn(port, Utilities.BaseLog.BaseDirAbsPath))
                using (var form = new ExportLogsFrm(zip))
                {
                    form.Show();
                    Pump(() => MelneRio.Audit.Audit.Events.Any(e => e.operation == "ExportLogs"));
                    // The export must ask the monitor to prepare its logs exactly once.
                    Assert.Equal(1, monitor.PrepareCount);
                }
                // Checked after the form is disposed.
                Assert.Contains(MelneRio.Audit.Audit.Events, e => e.message == $"Logs have been exported to {zip}");
                using (var archive = ZipFile.OpenRead(zip))
                {
                    // Zip entry names use forward slashes.
                    Assert.Contains(archive.Entries, e => e.FullName == "MonitorService/MonitorService.log");
                    Assert.Contains(archive.Entries, e => e.FullName.StartsWith("SettingsTool/"));
                }
            }
            finally
            {
                foreach (var name in new[] { "GrpcServerHostname", "GrpcServerPort", "GrpcInsecureConnection" })
                    Set<object>(MonitorServiceSettings.get_handle(), name, null);
            }
        }

        [Fact]
        public void HidesTheLastShownPageOfTheTabControl()
        {
            using (var form = new Form())
            {
                var tabs = new CustomTabControl();
                tabs.TabPages.Add(new TabPage("Mode"));
                tabs.TabPages.Add(new TabPage("Metrics"));
                var mode = new Button { Text = "Mode" };
                var metrics = new Button { Text = "Metrics" };
                form.Controls.AddRange(new Control[] { tabs, mode, metrics });
                tabs.Init(mode, metrics);
                form.Show();

                // Hiding the last remaining page must work too: no page is left and its button is
                // hidden.
                tabs.Hide(mode);
                tabs.Hide(metrics);

                Assert.Equal(0, tabs.TabPages.Count);
                Assert.False(metrics.Visible);
            }
        }

        [Fact]
        public void ReadsDatabaseAndOutlivesTheConnectionsFinalizers()
        {
            // The read runs in Mono's C# shell, which ends on an exception of the finalizer thread as the tool does
            // (the test host lets one pass). SQL Server is not here: the read fails at its Open and reports the
            // server unavailable, and the connection it leaves is finalized while the process goes on.
            string script = Path.Combine(Root, "read.cs");
            File.WriteAllText(script, $"Utilities.BaseLog.Init(\"SettingsTool\", \"{Path.Combine(Root, "ShellLogs")}\", false);\n" +
                "print(MelneRio.SettingsTool.CommonSettings.IsSqlServerAvailable());\nGC.Collect();\nGC.WaitForPendingFinalizers();\nprint(\"alive\");\n");
            var handle = SelvoVio.CommonSettings.get_common_handle();
            try
            {
                Set(handle, "DatabaseSqlAuth", true);
                // csharp is Mono's C# shell. The -r references resolve from the test's base
                // directory, hence WorkingDirectory.
                var start = new ProcessStartInfo("csharp", $"-r:Utilities.dll -r:MelneRio.SettingsTool.exe {script}")
                    { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
                using (var process = Process.Start(start))
                {
                    // Output is read to the end before WaitForExit, so a full pipe cannot block
                    // the shell. "alive" shows the process survived the forced finalizers.
                    Assert.Equal("False\nalive", process.StandardOutput.ReadToEnd().Trim());
                    process.WaitForExit();
                    // Exit code 0 shows no finalizer exception ended the shell.
                    Assert.Equal(0, process.ExitCode);
                }
            }
            finally
            {
                Set<object>(handle, "DatabaseSqlAuth", null);
            }
        }

        [Fact]
        public void PicksObjectForCleanupFromTheTree()
        {
            // Port 1 with a two-second timeout makes the connection fail quickly.
            using (var form = new SelectObjectForm { ConnectionString = "Data Source=127.0.0.1,1;Connect Timeout=2" })
            {
                // The tree is read from SQL Server, which is not here: the reader is set up and the call fails.
                Assert.ThrowsAny<Exception>(() => form.LoadObjectTree());
                // The connection string reaches the provider even though the load fails.
                Assert.Equal("Data Source=127.0.0.1,1;Connect Timeout=2", DBPrivate.DBProvider.ConnectionString);

                var root = new DBCommon.VIObject { ID = 1, Name = "Virtual Infrastructure" };
                var vcenter = new DBCommon.VIObject { ID = 2, Name = "vc01" };
                vcenter.Children.Add(new DBCommon.VIObject { ID = 7, Name = "esx07" });
                root.Children.Add(vcenter);
                form.Show();
                form.LoadData(new List<DBCommon.VIObject> { root });
                // Selects esx07 through the path root, vc01, esx07.
                form.treeViewObjects.SelectedNode = form.treeViewObjects.Nodes[0].Nodes[0].Nodes[0];
                form.AcceptButton.PerformClick();

                Assert.Equal(7, form.SelectedObject);
                // The name joins the node names from the root with backslashes.
                Assert.Equal(@"Virtual Infrastructure\vc01\esx07", form.SelectedObjectName);
            }
        }

        [Fact]
        public void SplitsUpdateScriptIntoBatchesWithoutTheSeparator()
        {
            // The last batch has no GO line after it; it is sent as it is, with no separator of its own.
            var read = typeof(DBUpdate).GetMethod("ReadTSQLScript", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("SELECT 1\nGO\nSELECT 2\n"))))
            {
                var batches = ((System.Collections.Specialized.StringCollection)read.Invoke(null, new object[] { reader })).Cast<string>().ToList();
                // Trimmed because batches may keep their line breaks.
                Assert.Equal(new[] { "SELECT 1", "SELECT 2" }, batches.Select(b => b.Trim()));
            }
        }

        [Fact]
        public void SendsSyslogAuditMessageToUdpListener()
        {
            // Bound to loopback on port 0, so the system picks the port the settings point at.
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var handle = SelvoVio.CommonSettings.get_common_handle();
                try
                {
                    Set(handle, "SyslogEnabled", true);
                    Set(handle, "SyslogServerAddress", "127.0.0.1");
                    Set(handle, "SyslogServerPort", ((IPEndPoint)udp.Client.LocalEndPoint).Port);
                    Set(handle, "SyslogActivitiesAudit", true);
                    var sender = new SysLogSender();
                    sender.AddAdmingActionMessage(new MelneRio.Audit.Audit.Source { moduleName = "tool", location = "Tests" },
                        new MelneRio.Audit.Audit.User { name = "root", sid = new byte[] { 1, 1, 0, 0, 0, 0, 0, 5, 18, 0, 0, 0 }, address = "127.0.0.1" },
                        "Logs have been exported", "ExportLogs");

                    // The timeout makes Receive throw after 10 s instead of hanging when nothing
                    // arrives.
                    udp.Client.ReceiveTimeout = 10000;
                    IPEndPoint from = null;
                    string datagram = Encoding.UTF8.GetString(udp.Receive(ref from));
                    // Facility 2 (mail), severity notice: priority 21.
                    Assert.StartsWith("<21>1 ", datagram);
                    Assert.Contains("SelvoVio_Utility", datagram);
                    Assert.Contains("user_sid=\"S-1-5-18\" Logs have been exported operation=\"ExportLogs\"", datagram);
                }
                finally
                {
                    // Removed again so that syslog stays off for later runs.
                    foreach (var name in new[] { "SyslogEnabled", "SyslogServerAddress", "SyslogServerPort", "SyslogActivitiesAudit" })
                        Set<object>(handle, name, null);
                }
            }
        }
    }
}
