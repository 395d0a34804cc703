/*
 * Shows a progress dialog while logs are exported into a zip file on a background task. Loading
 * the form starts ExportProc on the thread pool; it reports progress through a callback marshalled
 * back to the UI thread, and a continuation on the UI context shows the outcome and records an
 * audit entry. Closing the form, including through the Cancel button, signals the shared
 * cancellation source and pumps messages until the task ends. Environment details gathered through
 * CIM queries are logged before the export call.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;
using Microsoft.Management.Infrastructure.Options;
using Utilities;
using Utilities.LogUtils;
using SelvoVio;

namespace MelneRio.SettingsTool
{
    public class ExportLogsFrm : Form
    {
        /// <summary>
        /// Cancelled only when the form closes during an export; once set, it suppresses progress
        /// updates, error logging and the error box.
        /// </summary>
        private readonly CancellationTokenSource _cancelSource = new CancellationTokenSource();

        private readonly string _zipFilePath;
        /// <summary>
        /// Null until the form loads; WaitExportTask treats null as already finished.
        /// </summary>
        private Task _exportTask;

        private delegate void ExportProgressChangedDelegate(int progress, string message);

        public ExportLogsFrm(string zipFilePath)
        {
            _zipFilePath = zipFilePath;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a worker thread. When the monitor server product is installed, its client is
        /// asked to prepare logs first, blocking until done; a failure there is only logged so the
        /// export still proceeds.
        /// </summary>
        private static void ExportProc(string zipFilePath, int compressionLevel, Action<int, string> progressCallback, CancellationToken? cancel)
        {
            progressCallback?.Invoke(0, "Initializing...");

            if (CommonSettings.IsInstalled(SettingsTool.Controls.Product.MonitorServer))
            {
                try
                {
                    new MonitorGrpcClient.MonitorGrpcClient().PrepareExportLogs().GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    BaseLog.WriteError(e);
                }
            }

            

            LogEnvironmentInfo();

            CommonSettings.ExportLogs(zipFilePath, compressionLevel, null, false, DateTime.MinValue, progressCallback, cancel);
        }

        private void ExportProgressChanged(int progress, string status)
        {
            // The worker calls this off the UI thread; BeginInvoke posts the same call to the UI
            // thread without blocking the worker.
            if (InvokeRequired)
                BeginInvoke(new ExportProgressChangedDelegate(ExportProgressChanged), progress, status);
            else
            {
                // After cancellation, late updates are dropped so they do not overwrite the
                // Canceling status.
                if (_cancelSource.IsCancellationRequested)
                    return;

                // progress must lie within the bar's range, 0 to 100 by default, or the setter
                // throws.
                progressBar.Value = progress;
                LblStatus.Text = status;
            }
        }

        private void ExportCompleted(Task task)
        {
            // The button reads Close in every outcome because the export has ended.
            btnCancel.Text = "Close";
            try
            {
                // Rethrows the task's own exception rather than an AggregateException, so the
                // catch below sees the real error.
                task.GetAwaiter().GetResult();
                LblStatus.Text = "Cyleno ONE logs have been successfully exported";
                Audit.TryReportAdminAction($"Logs have been exported to {_zipFilePath}", "ExportLogs");
            }
            catch (Exception ex)
            {
                if (!_cancelSource.IsCancellationRequested)
                    BaseLog.WriteError(ex);

                // A failure audit is recorded even when the failure followed a cancellation.
                Audit.TryReportAdminAction($"Failed to export logs to {_zipFilePath}", "ExportLogs", ex);

                if (!_cancelSource.IsCancellationRequested)
                {
                    LblStatus.Text = "Failed to retrieve Cyleno ONE debug log files.";
                    MessageBox.Show(this, ex.Message, "Export logs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ExportLogsFrm_Load(object sender, EventArgs e)
        {
            _exportTask = Task.Run(() =>
            {
                ExportProc(_zipFilePath, CommonSettings.LogCompressionLevel,
                    ExportProgressChanged, _cancelSource.Token);
            });
            // The continuation is bound to the synchronization context captured here on the UI
            // thread, so ExportCompleted can touch controls directly.
            _exportTask.ContinueWith(ExportCompleted,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ExportLogsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing waits for a running export to stop before the form goes away.
            WaitExportTask();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels a running export; once the export has
            // finished, the button just closes.
            Close();
        }

        private void WaitExportTask()
        {
            // Returns at once when no export was started or it has finished.
            if (_exportTask?.IsCompleted ?? true)
                return;

            btnCancel.Enabled = false;
            UseWaitCursor = true;
            _cancelSource.Cancel();

            var dots = ".";
            while (true)
            {
                // Cycles the suffix through "..", "...", "." and back, since the first pass turns
                // the initial "." into "..".
                dots = dots.Length == 3 ? "." : dots + ".";
                LblStatus.Text = "Canceling" + dots;
                // Keeps the dialog painting and lets queued progress calls and the completion
                // continuation run while waiting.
                Application.DoEvents();

                try
                {
                    // Waits up to 500 ms per pass; Wait throws if the task faulted or was
                    // cancelled, which is logged and ends the wait.
                    if (_exportTask.Wait(500))
                        break;
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    break;
                }
            }
        }

        /// <summary>
        /// Writes one log block with machine, OS, runtime, CPU and memory details; any failure is
        /// logged instead of thrown so the export is not stopped by it.
        /// </summary>
        public static void LogEnvironmentInfo()
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("Collecting environment information...");
                sb.AppendFormat("Machine name: {0}\n", Environment.MachineName);
                sb.AppendFormat("OS: {0} {1}\n", Environment.OSVersion.VersionString, Environment.OSVersion.Platform);
                sb.AppendFormat(".Net version: {0}\n", Environment.Version);
                sb.AppendFormat("Processor count: {0}\n", Environment.ProcessorCount);
                sb.AppendFormat("CPU: {0}\n", GetSystemProperty("Win32_Processor", "Name"));
                sb.AppendFormat("Memory size: {0}\n", GetSystemProperty("Win32_OperatingSystem", "TotalVisibleMemorySize"));
                sb.AppendFormat("Virtual Memory size: {0}\n", GetSystemProperty("Win32_OperatingSystem", "TotalVirtualMemorySize"));
                sb.AppendFormat("OS Name: {0}\n", GetSystemProperty("Win32_OperatingSystem", "Name"));
              
                BaseLog.WriteInfo(sb.ToString());
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Unable to log environment info", ex);
            }
        }

        /// <summary>
        /// Opens a DCOM CIM session to the local machine with impersonation, packet integrity and
        /// privacy, runs a WQL query in root\cimv2, and joins the property of every returned
        /// instance with ", ", so two processors give "NameA, NameB". On error it logs and returns
        /// whatever values were collected, possibly an empty string.
        /// </summary>
        private static string GetSystemProperty(string className, string propertyName)
        {
            var result = new System.Collections.Generic.List<string>();
            try
            {
                var cimSessionOptions = new DComSessionOptions
                {
                    Impersonation = ImpersonationType.Impersonate,
                    PacketIntegrity = true,
                    PacketPrivacy = true
                };
                using (var session = CimSession.Create("localhost", cimSessionOptions))
                {
                    var query = $"select {propertyName} from {className}";
                    var instances = session.QueryInstances(@"root\cimv2", "WQL", query);
                    foreach (var obj in instances)
                    {
                        var value = obj.CimInstanceProperties[propertyName].Value.ToString();
                        result.Add(value);
                    }
                }
            }
            catch (Exception e)
            {
                BaseLog.WriteError($"An error occurred on getting {className}@{propertyName} property", e);
            }

            return string.Join(", ", result);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.LblStatus = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(242, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 43);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(293, 23);
            this.progressBar.TabIndex = 1;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.LblStatus);
            this.groupBox.Controls.Add(this.progressBar);
            this.groupBox.Location = new System.Drawing.Point(12, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(305, 81);
            this.groupBox.TabIndex = 2;
            this.groupBox.TabStop = false;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoEllipsis = true;
            this.LblStatus.Location = new System.Drawing.Point(6, 16);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(293, 13);
            this.LblStatus.TabIndex = 2;
            this.LblStatus.Text = "Status";
            // 
            // ExportLogsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 149);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportLogsFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exporting Logs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportLogsFrm_FormClosing);
            this.Load += new System.EventHandler(this.ExportLogsFrm_Load);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private ProgressBar progressBar;
        private GroupBox groupBox;
        private Label LblStatus;
        #endregion
    }
}
