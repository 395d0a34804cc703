/*
 * Hosts a settings page with tabs for the monitoring and reporting services, the performance
 * cache, object cleanup and a Web API certificate. Init registers the tab buttons once,
 * initializes each child control and sets _initialized, so SaveSettings forwards to the
 * performance cache only after a complete Init. The cleanup tab works in steps: Select picks an
 * object from a dialog, Remove starts CleanupObjectsAsync in the background and turns into a
 * Cancel button, and SetObjectCleanupResult restores the tab when the task ends. The token source
 * and task fields hold the running cleanup, and a non-null token source is what marks one as
 * active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Utilities = MelneRio.SettingsTool.Utilities;
using MelneRio.SettingsTool.Clients;
using Tracker = MelneRio.SettingsTool.SettingsTracker;
using SelvoVio;
using System.Net;
using System.Threading.Tasks;
using System.Data.Common;

namespace MelneRio.SettingsTool.Controls
{
    public class ServerPanel : UserControl
    {
        /// <summary>
        /// Number of delete attempts made for the retryable SQL errors.
        /// </summary>
        private const int ObjectCleanupAttemptCount = 10;
        /// <summary>
        /// Seconds to wait between attempts; the value is passed to TimeSpan.FromSeconds.
        /// </summary>
        private const int ObjectCleanupAttemptDelay = 60;

        private bool _firstInitialized;
        private bool _initialized;
        private Tracker.SettingsTracker _settingsTracker;

        /// <summary>
        /// Id of the object chosen in the picker; it is reset to 0 after a failed pick.
        /// </summary>
        private int _objectCleanupObjectId;
        /// <summary>
        /// Non-null only while a cleanup runs; btnRemove_Click uses it to choose between starting
        /// and cancelling.
        /// </summary>
        private CancellationTokenSource _objectCleanupCancelSource;
        private Task _objectCleanupTask;

        private IContainer components;
        private CustomTabControl tabControl;
        private TabPage tabReportingService;
        private ManageServiceControl reporterServiceControl;
        private TabPage tabCleanup;
        private Label label3;
        private Button btnSelect;
        private ProgressBar progressBar1;
        private TextBox tbCleanupObject;
        private Button btnRemove;
        private Label label2;
        private Label label1;
        private ProgressBar progressBar2;
        private TabPage tabPerformance;
        private Panel panelTabs;
        private Button btnTabCleanup;
        private Button btnTabMonitoringService;
        private Panel panelHead;
        private Panel panelBody;
        private TabPage tabMonitoringService;
        private ManageServiceControl monitorServiceControl;
        private Button btnTabReportingService;
        private Button btnTabPerformance;
        private Button btnTabCertificate;
        private TabPage tabCertificate;
        private ManageCertificateControl reporterCertificateControl;
        private PerfCacheControl perfCacheControl;

        public ServerPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _initialized is cleared first and set only at the end. An early return when neither
        /// server product is installed therefore leaves SaveSettings doing nothing, and enablePage
        /// reports that same check to the caller.
        /// </summary>
        public void Init(Tracker.SettingsTracker settingsTracker, bool isAdmin, out bool enablePage)
        {
            _initialized = false;
            _settingsTracker = settingsTracker;

            enablePage = CommonSettings.IsInstalled(Product.MonitorServer) ||
                         CommonSettings.IsInstalled(Product.ReporterServer);
            if (!enablePage)
            {
                return;
            }

            // Init can run more than once; the tab buttons are handed to the tab control only on
            // the first call.
            if (!_firstInitialized)
            {
                tabControl.Init(new Button[] { btnTabMonitoringService, btnTabReportingService, btnTabPerformance, btnTabCleanup, btnTabCertificate });
                _firstInitialized = true;
            }

            perfCacheControl.Init(settingsTracker);
            monitorServiceControl.Init(Product.MonitorServer);
            reporterServiceControl.Init(Product.ReporterServer);
            btnRemove.Enabled = false;
            progressBar1.Hide();
            progressBar2.Show();

            // The host stays null when the report web product is installed or no viewer URI is
            // set. Otherwise it is the host part of that URI, and a malformed URI makes the Uri
            // constructor throw out of Init before _initialized is set.
            string reportViewerHost = null;
            if (!CommonSettings.IsInstalled(Product.ReporterWeb))
            {
                string reportViewerUri = ReporterServerSettings.ReportViewerUri;
                if (!string.IsNullOrEmpty(reportViewerUri))
                {
                    reportViewerHost = new Uri(reportViewerUri).Host;
                }
            }
            // The certificate control gets an endpoint on all local addresses at the HTTPS port
            // read from settings.
            reporterCertificateControl.Init(new IPEndPoint(IPAddress.Any, ReporterSettings.WebApiHttpsPort), Product.ReporterServer, "Cyleno ONE Web API self-signed certificate", reportViewerHost);

            _initialized = true;
        }

        public void DeInit()
        {
            monitorServiceControl.DeInit();
            reporterServiceControl.DeInit();
        }

        /// <summary>
        /// Opens the object picker over the configured SQL connection, and Remove becomes usable
        /// only after a pick confirmed with OK. On any failure the shown name and the stored id are
        /// reset to empty and 0.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var dlg = new SelectObjectForm { ConnectionString = CommonSettings.SqlConnectionString };
                dlg.LoadObjectTree();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    tbCleanupObject.Text = dlg.SelectedObjectName;
                    _objectCleanupObjectId = dlg.SelectedObject;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                tbCleanupObject.Text = string.Empty;
                _objectCleanupObjectId = 0;

                Utilities.BaseLog.WriteError(ex);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it re-posts itself with BeginInvoke, so
        /// the controls are touched only on the UI thread. Clearing the token source and task sends
        /// the next Remove click back to the start branch, and Remove stays disabled until Select
        /// is used again.
        /// </summary>
        private void SetObjectCleanupResult(string result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    SetObjectCleanupResult(result);
                }));
            }
            else
            {
                _objectCleanupCancelSource?.Dispose();
                _objectCleanupCancelSource = null;
                _objectCleanupTask = null;

                progressBar1.Hide();
                progressBar2.Show();

                btnRemove.Enabled = false;
                btnRemove.Text = "Remove";

                MessageBox.Show(result, "Cyleno ONE Reporter Object Clean-up");
                btnSelect.Enabled = true;
            }
        }

        /// <summary>
        /// A non-null token source means a cleanup is running, so the same button acts as Cancel;
        /// otherwise it starts a new cleanup.
        /// </summary>
        private async void btnRemove_Click(object sender, EventArgs e)
        {
            if (_objectCleanupCancelSource != null)
            {
                Utilities.BaseLog.WriteInfo($"Cancelling object cleanup");

                _objectCleanupCancelSource.Cancel();
                // Waits, without blocking the UI thread, until the task finishes. The task's own
                // completion calls SetObjectCleanupResult as well, so the user can see two
                // result messages.
                await _objectCleanupTask;

                SetObjectCleanupResult("Cancelled");
            }
            else
            {
                Utilities.BaseLog.WriteInfo($"Starting object cleanup");

                btnSelect.Enabled = false; // do not allow to change selected object in cleanup process
                progressBar1.Show();
                progressBar2.Hide();

                btnRemove.Text = "Cancel";

                _objectCleanupCancelSource = new CancellationTokenSource();
                // The task is stored but not awaited, so the click handler returns at once and the
                // UI stays responsive; the task reports its own outcome through
                // SetObjectCleanupResult.
                _objectCleanupTask = CleanupObjectsAsync(_objectCleanupObjectId, tbCleanupObject.Text, CommonSettings.SqlConnectionString, _objectCleanupCancelSource.Token);
            }
        }

        /// <summary>
        /// Runs the delete procedure for one object inside a transaction and retries on the two
        /// error numbers checked below. Every exception, cancellation included, leaves result
        /// holding its message. The cache refresh runs only when the delete reported affected rows.
        /// </summary>
        private async Task CleanupObjectsAsync(int objectId, string objectName, string sqlConnectionString, CancellationToken cancel)
        {
            string result = string.Empty;
            int affects = 0;

            try
            {
                using (var sqlConn = new SqlConnection(sqlConnectionString))
                {
                    await sqlConn.OpenAsync(cancel);

                    // With 10 attempts and 60 seconds between them, a run that keeps hitting the
                    // retryable errors waits 9 times, about 9 minutes, before the failure on the
                    // 10th attempt is rethrown.
                    for (int i = 1; i <= ObjectCleanupAttemptCount; ++i)
                    {
                        Utilities.BaseLog.WriteInfo($"Object cleanup target: {objectName} ({objectId})");

                        using (var transaction = sqlConn.BeginTransaction())
                        using (var sqlCmd = new SqlCommand("exec reporter.[DeleteObjectFromDB] @objectId", sqlConn, transaction))
                        {
                            sqlCmd.Parameters.AddWithValue("@objectId", objectId);
                            // CommandTimeout is measured in seconds.
                            sqlCmd.CommandTimeout = 60000;
                            try
                            {
                                int e = await sqlCmd.ExecuteNonQueryAsync(cancel);
                                // affects is set before the commit, so if the commit throws it
                                // stays positive and the cache step below still runs.
                                affects = e;

                                await transaction.CommitAsync(cancel);

                                result = "The object has been deleted successfully.";

                                Audit.TryReportAdminAction($"{objectName} has been removed from the Cyleno ONE database", "ObjectCleanup", null);
                            }
                            catch (SqlException ex)
                            {
                                Utilities.BaseLog.WriteError($"Error info: number {ex.Number}, sp: {ex.Procedure}, line: {ex.LineNumber} ", ex);
                                // Only error numbers 539 and 1205 are retried; any other SQL error
                                // is rethrown at once.
                                if (ex.Number == 539 || ex.Number == 1205)
                                {
                                    Utilities.BaseLog.WriteError($"Sql Command Exception: attempt {i} of {ObjectCleanupAttemptCount}. Sleep for {ObjectCleanupAttemptDelay} seconds.");

                                    if (i == ObjectCleanupAttemptCount)
                                    {
                                        throw;
                                    }
                                    else
                                    {
                                        // The delay takes the token, so Cancel during the wait
                                        // ends the loop with a cancellation exception that the
                                        // outer catch turns into the result text.
                                        await Task.Delay(TimeSpan.FromSeconds(ObjectCleanupAttemptDelay), cancel);
                                        continue;
                                    }
                                }

                                throw;
                            }
                            catch
                            {
                                // This catch receives only exceptions other than SqlException,
                                // because an exception thrown from the SqlException handler does
                                // not fall into a sibling catch.
                                await transaction.RollbackAsync(cancel);
                                throw;
                            }
                        }
                        // Reached only after a successful commit; continue skips it when an
                        // attempt is retried.
                        break;
                    }

                    Utilities.BaseLog.WriteInfo($"Object cleanup end for {objectName} ({objectId})");
                }
            }
            catch (Exception ex)
            {
                // Cancellation also lands here, so the message shown to the user is the exception
                // text.
                result = ex.Message;
                Audit.TryReportAdminAction("Failed to remove " + objectName + " from the Cyleno ONE database", "ObjectCleanup", ex);
            }

            // Skipped when the delete reported no rows or never ran, for example when opening the
            // connection failed.
            if (affects > 0)
            {
                // An exception here is caught so SetObjectCleanupResult is still called and the
                // button leaves its Cancel state.
                try
                {
                    using (var manager = new DBReporter.DBClasses.RSCacheManager(sqlConnectionString, TimeSpan.FromSeconds(60000)))
                    {
                        manager.Update(-1);
                        manager.Commit(-1);
                    }
                }
                catch (Exception ex)
                {
                    Utilities.BaseLog.WriteError(ex);
                    result = ex.Message;
                }
            }

            SetObjectCleanupResult(result);
        }

        public void SaveSettings()
        {
            if (!_initialized)
            {
                return;
            }

            perfCacheControl.Save();
        }

        private void TabButton_Click(object sender, EventArgs e)
        {
            // Every tab button shares this handler; the clicked button tells the tab control which
            // page to show.
            tabControl.Click((Button)sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both progress bars sit at the same position, so the code shows one and hides the other:
        /// the marquee bar while a cleanup runs, the plain bar while the tab is idle.
        /// </summary>
        private void InitializeComponent()
        {
            panelTabs = new Panel();
            btnTabCertificate = new Button();
            btnTabCleanup = new Button();
            btnTabPerformance = new Button();
            btnTabReportingService = new Button();
            btnTabMonitoringService = new Button();
            tabControl = new CustomTabControl();
            tabMonitoringService = new TabPage();
            monitorServiceControl = new ManageServiceControl();
            tabReportingService = new TabPage();
            reporterServiceControl = new ManageServiceControl();
            tabPerformance = new TabPage();
            perfCacheControl = new PerfCacheControl();
            tabCleanup = new TabPage();
            progressBar2 = new ProgressBar();
            label3 = new Label();
            btnSelect = new Button();
            progressBar1 = new ProgressBar();
            tbCleanupObject = new TextBox();
            btnRemove = new Button();
            label2 = new Label();
            label1 = new Label();
            tabCertificate = new TabPage();
            reporterCertificateControl = new ManageCertificateControl();
            panelHead = new Panel();
            panelBody = new Panel();
            panelTabs.SuspendLayout();
            tabControl.SuspendLayout();
            tabMonitoringService.SuspendLayout();
            tabReportingService.SuspendLayout();
            tabPerformance.SuspendLayout();
            tabCleanup.SuspendLayout();
            tabCertificate.SuspendLayout();
            panelHead.SuspendLayout();
            panelBody.SuspendLayout();
            SuspendLayout();
            // 
            // panelTabs
            // 
            panelTabs.AutoSize = true;
            panelTabs.BackgroundImage = Properties.Resources.back_off;
            panelTabs.Controls.Add(btnTabCertificate);
            panelTabs.Controls.Add(btnTabCleanup);
            panelTabs.Controls.Add(btnTabPerformance);
            panelTabs.Controls.Add(btnTabReportingService);
            panelTabs.Controls.Add(btnTabMonitoringService);
            panelTabs.Dock = DockStyle.Fill;
            panelTabs.Location = new Point(8, 14);
            panelTabs.Margin = new Padding(4, 3, 4, 3);
            panelTabs.MinimumSize = new Size(0, 40);
            panelTabs.Name = "panelTabs";
            panelTabs.Size = new Size(750, 40);
            panelTabs.TabIndex = 101;
            // 
            // btnTabCertificate
            // 
            btnTabCertificate.AutoSize = true;
            btnTabCertificate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnTabCertificate.BackColor = Color.Transparent;
            btnTabCertificate.Dock = DockStyle.Left;
            btnTabCertificate.FlatAppearance.BorderSize = 0;
            btnTabCertificate.FlatStyle = FlatStyle.Flat;
            btnTabCertificate.Font = new Font("Microsoft Sans Serif", 9f);
            btnTabCertificate.ForeColor = Color.FromArgb(47, 133, 173);
            btnTabCertificate.Location = new Point(460, 0);
            btnTabCertificate.Margin = new Padding(4, 3, 4, 3);
            btnTabCertificate.Name = "btnTabCertificate";
            btnTabCertificate.Size = new Size(120, 40);
            btnTabCertificate.TabIndex = 106;
            btnTabCertificate.Text = "Web API Certificate";
            btnTabCertificate.UseVisualStyleBackColor = false;
            btnTabCertificate.Click += new EventHandler(TabButton_Click);
            // 
            // btnTabCleanup
            // 
            btnTabCleanup.AutoSize = true;
            btnTabCleanup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnTabCleanup.BackColor = Color.Transparent;
            btnTabCleanup.Dock = DockStyle.Left;
            btnTabCleanup.FlatAppearance.BorderSize = 0;
            btnTabCleanup.FlatStyle = FlatStyle.Flat;
            btnTabCleanup.Font = new Font("Microsoft Sans Serif", 9f);
            btnTabCleanup.ForeColor = Color.FromArgb(47, 133, 173);
            btnTabCleanup.Location = new Point(359, 0);
            btnTabCleanup.Margin = new Padding(4, 3, 4, 3);
            btnTabCleanup.Name = "btnTabCleanup";
            btnTabCleanup.Size = new Size(101, 40);
            btnTabCleanup.TabIndex = 105;
            btnTabCleanup.Text = "Object Cleanup";
            btnTabCleanup.UseVisualStyleBackColor = false;
            btnTabCleanup.Click += new EventHandler(TabButton_Click);
            // 
            // btnTabPerformance
            // 
            btnTabPerformance.AutoSize = true;
            btnTabPerformance.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnTabPerformance.BackColor = Color.Transparent;
            btnTabPerformance.Dock = DockStyle.Left;
            btnTabPerformance.FlatAppearance.BorderSize = 0;
            btnTabPerformance.FlatStyle = FlatStyle.Flat;
            btnTabPerformance.Font = new Font("Microsoft Sans Serif", 9f);
            btnTabPerformance.ForeColor = Color.FromArgb(47, 133, 173);
            btnTabPerformance.Location = new Point(233, 0);
            btnTabPerformance.Margin = new Padding(4, 3, 4, 3);
            btnTabPerformance.Name = "btnTabPerformance";
            btnTabPerformance.Size = new Size(126, 40);
            btnTabPerformance.TabIndex = 104;
            btnTabPerformance.Text = "Performance Cache";
            btnTabPerformance.UseVisualStyleBackColor = false;
            btnTabPerformance.Click += new EventHandler(TabButton_Click);
            // 
            // btnTabReportingService
            // 
            btnTabReportingService.AutoSize = true;
            btnTabReportingService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnTabReportingService.BackColor = Color.Transparent;
            btnTabReportingService.Dock = DockStyle.Left;
            btnTabReportingService.FlatAppearance.BorderSize = 0;
            btnTabReportingService.FlatStyle = FlatStyle.Flat;
            btnTabReportingService.Font = new Font("Microsoft Sans Serif", 9f);
            btnTabReportingService.ForeColor = Color.FromArgb(47, 133, 173);
            btnTabReportingService.Location = new Point(119, 0);
            btnTabReportingService.Margin = new Padding(4, 3, 4, 3);
            btnTabReportingService.Name = "btnTabReportingService";
            btnTabReportingService.Size = new Size(114, 40);
            btnTabReportingService.TabIndex = 103;
            btnTabReportingService.Text = "Reporting Service";
            btnTabReportingService.UseVisualStyleBackColor = false;
            btnTabReportingService.Click += new EventHandler(TabButton_Click);
            // 
            // btnTabMonitoringService
            // 
            btnTabMonitoringService.AutoSize = true;
            btnTabMonitoringService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnTabMonitoringService.BackColor = Color.Transparent;
            btnTabMonitoringService.BackgroundImage = Properties.Resources.Back1;
            btnTabMonitoringService.Dock = DockStyle.Left;
            btnTabMonitoringService.FlatAppearance.BorderSize = 0;
            btnTabMonitoringService.FlatStyle = FlatStyle.Flat;
            btnTabMonitoringService.Font = new Font("Microsoft Sans Serif", 9f);
            btnTabMonitoringService.ForeColor = Color.FromArgb(47, 133, 173);
            btnTabMonitoringService.Location = new Point(0, 0);
            btnTabMonitoringService.Margin = new Padding(4, 3, 4, 3);
            btnTabMonitoringService.Name = "btnTabMonitoringService";
            btnTabMonitoringService.Size = new Size(119, 40);
            btnTabMonitoringService.TabIndex = 102;
            btnTabMonitoringService.Text = "Monitoring Service";
            btnTabMonitoringService.UseVisualStyleBackColor = false;
            btnTabMonitoringService.Click += new EventHandler(TabButton_Click);
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabMonitoringService);
            tabControl.Controls.Add(tabReportingService);
            tabControl.Controls.Add(tabPerformance);
            tabControl.Controls.Add(tabCleanup);
            tabControl.Controls.Add(tabCertificate);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Margin = new Padding(4, 3, 4, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(758, 523);
            tabControl.TabIndex = 200;
            tabControl.TabStop = false;
            // 
            // tabMonitoringService
            // 
            tabMonitoringService.BackColor = Color.FromArgb(241, 241, 232);
            tabMonitoringService.Controls.Add(monitorServiceControl);
            tabMonitoringService.Location = new Point(4, 24);
            tabMonitoringService.Margin = new Padding(4, 3, 4, 3);
            tabMonitoringService.Name = "tabMonitoringService";
            tabMonitoringService.Size = new Size(750, 495);
            tabMonitoringService.TabIndex = 7;
            tabMonitoringService.Text = "Monitoring Service";
            // 
            // monitorServiceControl
            // 
            monitorServiceControl.AutoSize = true;
            monitorServiceControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            monitorServiceControl.BackColor = Color.FromArgb(241, 241, 232);
            monitorServiceControl.Dock = DockStyle.Fill;
            monitorServiceControl.Location = new Point(0, 0);
            monitorServiceControl.Margin = new Padding(5, 3, 5, 3);
            monitorServiceControl.Name = "monitorServiceControl";
            monitorServiceControl.Size = new Size(750, 495);
            monitorServiceControl.TabIndex = 201;
            // 
            // tabReportingService
            // 
            tabReportingService.BackColor = Color.FromArgb(241, 241, 232);
            tabReportingService.Controls.Add(reporterServiceControl);
            tabReportingService.Location = new Point(4, 24);
            tabReportingService.Margin = new Padding(4, 3, 4, 3);
            tabReportingService.Name = "tabReportingService";
            tabReportingService.Size = new Size(750, 495);
            tabReportingService.TabIndex = 0;
            tabReportingService.Text = "Reporting Service";
            // 
            // reporterServiceControl
            // 
            reporterServiceControl.AutoSize = true;
            reporterServiceControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            reporterServiceControl.BackColor = Color.FromArgb(241, 241, 232);
            reporterServiceControl.Dock = DockStyle.Fill;
            reporterServiceControl.Location = new Point(0, 0);
            reporterServiceControl.Margin = new Padding(5, 3, 5, 3);
            reporterServiceControl.Name = "reporterServiceControl";
            reporterServiceControl.Size = new Size(750, 495);
            reporterServiceControl.TabIndex = 201;
            // 
            // tabPerformance
            // 
            tabPerformance.BackColor = Color.FromArgb(241, 241, 232);
            tabPerformance.Controls.Add(perfCacheControl);
            tabPerformance.Location = new Point(4, 24);
            tabPerformance.Margin = new Padding(4, 3, 4, 3);
            tabPerformance.Name = "tabPerformance";
            tabPerformance.Size = new Size(750, 495);
            tabPerformance.TabIndex = 6;
            tabPerformance.Text = "Performance Cache";
            // 
            // perfCacheControl
            // 
            perfCacheControl.AutoSize = true;
            perfCacheControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            perfCacheControl.BackColor = Color.FromArgb(241, 241, 232);
            perfCacheControl.Dock = DockStyle.Fill;
            perfCacheControl.Location = new Point(0, 0);
            perfCacheControl.Margin = new Padding(5, 3, 5, 3);
            perfCacheControl.Name = "perfCacheControl";
            perfCacheControl.Size = new Size(750, 495);
            perfCacheControl.TabIndex = 201;
            // 
            // tabCleanup
            // 
            tabCleanup.BackColor = Color.FromArgb(241, 241, 232);
            tabCleanup.Controls.Add(progressBar2);
            tabCleanup.Controls.Add(label3);
            tabCleanup.Controls.Add(btnSelect);
            tabCleanup.Controls.Add(progressBar1);
            tabCleanup.Controls.Add(tbCleanupObject);
            tabCleanup.Controls.Add(btnRemove);
            tabCleanup.Controls.Add(label2);
            tabCleanup.Controls.Add(label1);
            tabCleanup.Location = new Point(4, 24);
            tabCleanup.Margin = new Padding(4, 3, 4, 3);
            tabCleanup.Name = "tabCleanup";
            tabCleanup.Size = new Size(750, 495);
            tabCleanup.TabIndex = 5;
            tabCleanup.Text = "Object Cleanup";
            // 
            // progressBar2
            // 
            progressBar2.Location = new Point(41, 120);
            progressBar2.Margin = new Padding(4, 3, 4, 3);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new Size(500, 27);
            progressBar2.TabIndex = 203;
            // 
            // label3
            // 
            label3.BackColor = Color.Silver;
            label3.Location = new Point(23, 100);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(642, 1);
            label3.TabIndex = 31;
            label3.Text = "label3";
            // 
            // btnSelect
            // 
            btnSelect.FlatStyle = FlatStyle.Flat;
            btnSelect.Location = new Point(548, 54);
            btnSelect.Margin = new Padding(4, 3, 4, 3);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(88, 27);
            btnSelect.TabIndex = 202;
            btnSelect.Text = "&Select";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new EventHandler(btnSelect_Click);
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(41, 120);
            progressBar1.Margin = new Padding(4, 3, 4, 3);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(500, 27);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.TabIndex = 32;
            // 
            // tbCleanupObject
            // 
            tbCleanupObject.Location = new Point(41, 57);
            tbCleanupObject.Margin = new Padding(4, 3, 4, 3);
            tbCleanupObject.Name = "tbCleanupObject";
            tbCleanupObject.ReadOnly = true;
            tbCleanupObject.Size = new Size(500, 23);
            tbCleanupObject.TabIndex = 201;
            // 
            // btnRemove
            // 
            btnRemove.FlatStyle = FlatStyle.Flat;
            btnRemove.Location = new Point(548, 120);
            btnRemove.Margin = new Padding(4, 3, 4, 3);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(88, 27);
            btnRemove.TabIndex = 204;
            btnRemove.Text = "&Remove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new EventHandler(btnRemove_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = SystemColors.ActiveCaption;
            label2.Location = new Point(15, 28);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(42, 15);
            label2.TabIndex = 27;
            label2.Text = "Object";
            // 
            // label1
            // 
            label1.BackColor = Color.Silver;
            label1.Location = new Point(66, 36);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(598, 1);
            label1.TabIndex = 28;
            label1.Text = "label1";
            // 
            // tabCertificate
            // 
            tabCertificate.BackColor = Color.FromArgb(241, 241, 232);
            tabCertificate.Controls.Add(reporterCertificateControl);
            tabCertificate.Location = new Point(4, 24);
            tabCertificate.Margin = new Padding(4, 3, 4, 3);
            tabCertificate.Name = "tabCertificate";
            tabCertificate.Size = new Size(750, 495);
            tabCertificate.TabIndex = 8;
            tabCertificate.Text = "Web API Certificate";
            // 
            // reporterCertificateControl
            // 
            reporterCertificateControl.AutoSize = true;
            reporterCertificateControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            reporterCertificateControl.BackColor = Color.FromArgb(241, 241, 232);
            reporterCertificateControl.Dock = DockStyle.Fill;
            reporterCertificateControl.Location = new Point(0, 0);
            reporterCertificateControl.Margin = new Padding(5, 3, 5, 3);
            reporterCertificateControl.Name = "reporterCertificateControl";
            reporterCertificateControl.Size = new Size(750, 495);
            reporterCertificateControl.TabIndex = 201;
            // 
            // panelHead
            // 
            panelHead.AutoSize = true;
            panelHead.Controls.Add(panelTabs);
            panelHead.Dock = DockStyle.Top;
            panelHead.Location = new Point(0, 0);
            panelHead.Margin = new Padding(4, 3, 4, 3);
            panelHead.Name = "panelHead";
            panelHead.Padding = new Padding(8, 14, 0, 0);
            panelHead.Size = new Size(758, 54);
            panelHead.TabIndex = 100;
            // 
            // panelBody
            // 
            panelBody.AutoSize = true;
            panelBody.Controls.Add(tabControl);
            panelBody.Dock = DockStyle.Fill;
            panelBody.Location = new Point(0, 54);
            panelBody.Margin = new Padding(4, 3, 4, 3);
            panelBody.Name = "panelBody";
            panelBody.Size = new Size(758, 523);
            panelBody.TabIndex = 199;
            // 
            // ServerPanel
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.FromArgb(241, 241, 232);
            Controls.Add(panelBody);
            Controls.Add(panelHead);
            Margin = new Padding(4, 3, 4, 3);
            Name = "ServerPanel";
            Size = new Size(758, 577);
            panelTabs.ResumeLayout(false);
            panelTabs.PerformLayout();
            tabControl.ResumeLayout(false);
            tabMonitoringService.ResumeLayout(false);
            tabMonitoringService.PerformLayout();
            tabReportingService.ResumeLayout(false);
            tabReportingService.PerformLayout();
            tabPerformance.ResumeLayout(false);
            tabPerformance.PerformLayout();
            tabCleanup.ResumeLayout(false);
            tabCleanup.PerformLayout();
            tabCertificate.ResumeLayout(false);
            tabCertificate.PerformLayout();
            panelHead.ResumeLayout(false);
            panelHead.PerformLayout();
            panelBody.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
