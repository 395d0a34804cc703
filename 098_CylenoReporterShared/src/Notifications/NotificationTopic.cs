namespace Cyleno.Reporter.Shared.Notifications
{
    /// <summary>
    /// What a push notification to the web clients is about; clients subscribe by topic.
    /// </summary>
    public enum NotificationTopic
    {
        Dashboard,
        Dashboards,
        DashboardWidget,
        WidgetState,
        PublicLinkShare,
        OneAgent,
        Session,
        SessionsTopic,
        SessionLogTopic,
        Task,
        TaskLog,
        TasksPage,
        TasksDetailsPage,
        ScheduleTask,
        ScheduleTaskLog,
        ScheduleTaskSessionStatusChanged,
        ScheduleTaskSessionLogsChanged,
        EnterpriseManagerConfigurationChanged,
    }
}
