using System.Drawing;
using System.Windows.Forms;
using MelneRio.SettingsTool.Controls;
using MelneRio.SettingsTool.SettingsTracker;

namespace MelneRio.SettingsTool
{
    /// <summary>
    /// The tool's main window: the database connection (with its password prompt and the database update),
    /// the scalability panel and the server panel, each saved through one settings tracker whose changes are
    /// audited on Save; the log export; the services that the saved changes need restarted.
    /// </summary>
    public class SettingsForm : Form
    {
        private readonly bool _admin;
        private SettingsTracker.SettingsTracker _settingsTracker;
        private string _password;

        internal readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        internal readonly TabPage tabDatabase = new TabPage("Database Connection") { BackColor = Color.FromArgb(241, 241, 232) };
        internal readonly TabPage tabScalability = new TabPage("Scalability") { BackColor = Color.FromArgb(241, 241, 232) };
        internal readonly TabPage tabServer = new TabPage("Server Settings") { BackColor = Color.FromArgb(241, 241, 232) };
        internal readonly ScalabilityPanel scalabilityPanel = new ScalabilityPanel { Dock = DockStyle.Fill };
        internal readonly ServerPanel serverPanel = new ServerPanel { Dock = DockStyle.Fill };
        internal readonly TextBox tbServer = new TextBox { Location = new Point(160, 20), Size = new Size(300, 23) };
        internal readonly TextBox tbDatabase = new TextBox { Location = new Point(160, 50), Size = new Size(300, 23) };
        internal readonly RadioButton rbWindowsAuth = new RadioButton { Location = new Point(160, 80), AutoSize = true, Text = "Windows authentication" };
        internal readonly RadioButton rbSqlAuth = new RadioButton { Location = new Point(160, 105), AutoSize = true, Text = "SQL Server authentication" };
        internal readonly TextBox tbLogin = new TextBox { Location = new Point(160, 135), Size = new Size(300, 23) };
        internal readonly Button btnPassword = new Button { Location = new Point(470, 134), Size = new Size(100, 25), Text = "&Password..." };
        internal readonly CheckBox cbMultiSubnet = new CheckBox { Location = new Point(160, 165), AutoSize = true, Text = "Multi-subnet failover" };
        internal readonly Button btnUpdateDb = new Button { Location = new Point(160, 200), Size = new Size(150, 27), Text = "&Update database" };
        internal readonly Button btnExportLogs = new Button { Size = new Size(110, 27), Text = "&Export logs..." };
        internal readonly Button btnSave = new Button { Size = new Size(88, 27), Text = "&Save" };
        internal readonly Button btnClose = new Button { Size = new Size(88, 27), Text = "&Close", DialogResult = DialogResult.Cancel };
        internal readonly Label lblStatus = new Label { AutoSize = true };

        public SettingsForm(bool admin)
        {
            _admin = admin;
            InitializeComponent();
        }

        public bool IsAdmin => _admin;

        /// <summary>
        /// Reads every page's settings into a new tracker; a page whose part is not installed (or whose
        /// database cannot be reached) is disabled.
        /// </summary>
        internal void InitPages()
        {
            _settingsTracker = new SettingsTracker.SettingsTracker();
            tbServer.Text = Settings.CommonSettings.DatabaseServer;
            tbDatabase.Text = Settings.CommonSettings.DatabaseName;
            rbSqlAuth.Checked = Settings.CommonSettings.DatabaseSqlAuth;
            rbWindowsAuth.Checked = !rbSqlAuth.Checked;
            tbLogin.Text = Settings.CommonSettings.DatabaseLogin;
            cbMultiSubnet.Checked = Settings.CommonSettings.SqlServerMultiSubnetFailover;
            _password = ReadPassword();
            _settingsTracker.Add(DatabaseSettings());

            scalabilityPanel.Init(_settingsTracker, _admin, out bool scalabilityEnabled);
            scalabilityPanel.Enabled = scalabilityEnabled;
            serverPanel.Init(_settingsTracker, _admin, out bool serverEnabled);
            serverPanel.Enabled = serverEnabled;
        }

        /// <summary>
        /// Saves every page (the changed settings only), audits the changes and tells which services must be
        /// restarted for them.
        /// </summary>
        internal void SaveSettings()
        {
            string connectionString = Utils.BuildConnectionString(rbSqlAuth.Checked, tbServer.Text, tbDatabase.Text, tbLogin.Text, _password, cbMultiSubnet.Checked);
            _settingsTracker.TryChange(DatabaseSettings(), () => CommonSettings.SqlConnectionString = connectionString);
            scalabilityPanel.SaveSettings();
            serverPanel.SaveSettings();
            _settingsTracker.RaiseAuditEvents();

            var restart = new List<string>();
            if (_settingsTracker.DcsRestartRequired)
                restart.Add(CommonSettings.GetServiceDisplayName(Product.MonitorServer));
            if (_settingsTracker.RssRestartRequired)
                restart.Add(CommonSettings.GetServiceDisplayName(Product.ReporterServer));
            if (_settingsTracker.ChsRestartRequired)
                restart.Add(CommonSettings.GetServiceDisplayName(Product.CachingServer));
            lblStatus.Text = (_settingsTracker.HasFailedChanges ? "Some settings could not be saved." : "Settings have been saved.")
                + (restart.Count > 0 ? " Restart to apply them: " + string.Join(", ", restart) : "");
            InitPages();
        }

        private TrackedSettingGroup DatabaseSettings()
        {
            const TrackedSettingFlags restart = TrackedSettingFlags.DcsRestartRequired | TrackedSettingFlags.RssRestartRequired | TrackedSettingFlags.ChsRestartRequired;
            return new TrackedSettingGroup("Database.Connection",
                new TrackedSetting("Database.Server", "string", tbServer.Text, restart),
                new TrackedSetting("Database.Name", "string", tbDatabase.Text, restart),
                new TrackedSetting("Database.SqlAuthentication", "bool", rbSqlAuth.Checked.ToString(), restart),
                new TrackedSetting("Database.Login", "string", rbSqlAuth.Checked ? tbLogin.Text : "", restart),
                new TrackedSetting("Database.Password", "string", rbSqlAuth.Checked ? _password ?? "" : "", restart | TrackedSettingFlags.Private),
                new TrackedSetting("Database.MultiSubnetFailover", "bool", cbMultiSubnet.Checked.ToString(), restart));
        }

        /// <summary>
        /// The stored password; one that cannot be decrypted here counts as none.
        /// </summary>
        private static string ReadPassword()
        {
            try
            {
                return Settings.CommonSettings.DatabasePassword;
            }
            catch (Exception ex)
            {
                Utilities.BaseLog.WriteError("Unable to read the database password.", ex);
                return string.Empty;
            }
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            using (var form = new PasswordForm("Database Connection", $"Password of {tbLogin.Text}:") { Password = _password })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                    _password = form.Password;
            }
        }

        private void btnUpdateDb_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                bool updated = DBUpdate.DoUpdate(CommonSettings.SqlConnectionString, tbDatabase.Text, $@"Cyleno\{CommonSettings.ProductName}\",
                    CommonSettings.ScriptName, CommonSettings.ExecutedScriptsDirectory, out string executedFile);
                Audit.TryReportAdminAction(updated ? $"Database has been updated with {executedFile}" : "No database update to apply", "UpdateDatabase");
                MessageBox.Show(this, updated ? $"The database has been updated with {executedFile}." : "There is no database update to apply.", "Update database");
            }
            catch (Exception ex)
            {
                Audit.TryReportAdminAction("Failed to update the database", "UpdateDatabase", ex);
                Utilities.BaseLog.WriteError(ex);
                MessageBox.Show(this, ex.Message, "Update database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnExportLogs_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Zip archives (*.zip)|*.zip", FileName = $"CylenoONE_Logs_{DateTime.Now:yyyyMMdd_HHmmss}.zip" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                using (var form = new ExportLogsFrm(dialog.FileName))
                    form.ShowDialog(this);
            }
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                InitPages();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            tabDatabase.Controls.AddRange(new Control[]
            {
                new Label { Location = new Point(20, 23), AutoSize = true, Text = "SQL Server:" }, tbServer,
                new Label { Location = new Point(20, 53), AutoSize = true, Text = "Database:" }, tbDatabase,
                new Label { Location = new Point(20, 82), AutoSize = true, Text = "Authentication:" }, rbWindowsAuth, rbSqlAuth,
                new Label { Location = new Point(20, 138), AutoSize = true, Text = "Login:" }, tbLogin, btnPassword, cbMultiSubnet, btnUpdateDb
            });
            tabScalability.Controls.Add(scalabilityPanel);
            tabServer.Controls.Add(serverPanel);
            tabControl.TabPages.AddRange(new[] { tabDatabase, tabScalability, tabServer });

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            bottom.Controls.AddRange(new Control[] { btnClose, btnSave, btnExportLogs, lblStatus });
            rbSqlAuth.CheckedChanged += (s, e) => tbLogin.Enabled = btnPassword.Enabled = rbSqlAuth.Checked;
            btnPassword.Click += btnPassword_Click;
            btnUpdateDb.Click += btnUpdateDb_Click;
            btnExportLogs.Click += btnExportLogs_Click;
            btnSave.Click += (s, e) => SaveSettings();
            btnClose.Click += (s, e) => Close();
            FormClosed += (s, e) => serverPanel.DeInit();
            Load += SettingsForm_Load;

            Controls.Add(tabControl);
            Controls.Add(bottom);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 680);
            CancelButton = btnClose;
            StartPosition = FormStartPosition.CenterScreen;
            Text = _admin ? "SelvoVio Utility (administrator)" : "SelvoVio Utility";
        }
    }
}
