using System.Drawing;
using System.Windows.Forms;
using SelvoVio;
using MelneRio.SettingsTool.SettingsTracker;

namespace MelneRio.SettingsTool.Controls
{
    /// <summary>
    /// The monitoring service's disk performance cache (MonitorServiceSettings.UseDiskPerfCache and
    /// DiskPerfCachePath; an empty path is the service's default folder). A change needs the service's restart.
    /// </summary>
    public class PerfCacheControl : UserControl
    {
        private const string UseSettingName = "Performance.UseDiskPerfCache";
        private const string PathSettingName = "Performance.DiskPerfCachePath";

        internal readonly CheckBox cbUseDiskCache = new CheckBox { Location = new Point(15, 20), AutoSize = true, Text = "Keep the performance cache on disk" };
        internal readonly TextBox tbCachePath = new TextBox { Location = new Point(15, 75), Size = new Size(500, 23) };
        private readonly Label lblPath = new Label { Location = new Point(15, 55), AutoSize = true, Text = "Cache folder (empty: the service's default):" };
        private SettingsTracker.SettingsTracker _settingsTracker;

        public PerfCacheControl()
        {
            Controls.AddRange(new Control[] { cbUseDiskCache, lblPath, tbCachePath });
            // The path can be edited only while the disk cache is on, but Save writes its text
            // either way.
            cbUseDiskCache.CheckedChanged += (s, e) => tbCachePath.Enabled = cbUseDiskCache.Checked;
        }

        public void Init(SettingsTracker.SettingsTracker settingsTracker)
        {
            _settingsTracker = settingsTracker;
            cbUseDiskCache.Checked = MonitorServiceSettings.UseDiskPerfCache;
            tbCachePath.Text = MonitorServiceSettings.DiskPerfCachePath;
            tbCachePath.Enabled = cbUseDiskCache.Checked;
            // Registers the loaded values; Save passes the new ones through TryChange.
            settingsTracker.Add(UseSetting(), PathSetting());
        }

        public void Save()
        {
            // Each setting goes through TryChange on its own.
            _settingsTracker.TryChange(UseSetting(), () => MonitorServiceSettings.UseDiskPerfCache = cbUseDiskCache.Checked);
            // Trimmed, so whitespace alone saves an empty path, the service's default folder.
            _settingsTracker.TryChange(PathSetting(), () => MonitorServiceSettings.DiskPerfCachePath = tbCachePath.Text.Trim());
        }

        /// <summary>
        /// Recorded as "Enabled" or "Disabled"; both settings carry DcsRestartRequired.
        /// </summary>
        private TrackedSetting UseSetting() => new TrackedSetting(UseSettingName, typeof(bool).ToString(), cbUseDiskCache.Checked ? "Enabled" : "Disabled", TrackedSettingFlags.DcsRestartRequired);

        private TrackedSetting PathSetting() => new TrackedSetting(PathSettingName, typeof(string).ToString(), tbCachePath.Text.Trim(), TrackedSettingFlags.DcsRestartRequired);
    }
}
