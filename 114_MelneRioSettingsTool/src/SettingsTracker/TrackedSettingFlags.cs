using System;

namespace MelneRio.SettingsTool.SettingsTracker
{
    /// <summary>
    /// What a tracked setting's change needs: a restart of the monitoring (DCS), reporting (RSS) or caching
    /// (CHS) service; Private masks its values in audit records.
    /// </summary>
    [Flags]
    public enum TrackedSettingFlags
    {
        None = 0,
        DcsRestartRequired = 1,
        RssRestartRequired = 2,
        ChsRestartRequired = 4,
        Private = 8
    }
}
