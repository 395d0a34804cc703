namespace Cyleno.Reporter.Shared.Notifications
{
    /// <summary>
    /// What happened to the subject of a notification topic.
    /// </summary>
    public enum NotificationEventType
    {
        Added,
        Create,
        Insert,
        Update,
        Updated,
        Changed,
        Single,
        List,
        Activation,
        PushChanges,
        DashboardUpdated,
        WidgetUpdated,
    }
}
