namespace MelneRio.SettingsTool.Controls
{
    /// <summary>
    /// The suite's parts that the tool configures; Count is the number of parts.
    /// </summary>
    public enum Product
    {
        MonitorServer,
        ReporterServer,
        ReporterWeb,
        CachingServer,
        Count
    }
}
