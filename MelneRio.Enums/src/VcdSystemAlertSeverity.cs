namespace MelneRio.Enums
{
    /// <summary>
    /// Severity of a vCloud system alert, from the alert's colour (orange: Minor, yellow: Warning, red: Alert).
    /// </summary>
    public enum VcdSystemAlertSeverity
    {
        Unknown = 0,
        Minor = 1,
        Warning = 2,
        Alert = 3,
    }
}
