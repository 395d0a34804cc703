namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    /// <summary>
    /// State of the external application's data refresh task, as shown from its last session.
    /// </summary>
    public enum ExtAppDppoRefreshDataTaskStates
    {
        None = 0,
        Running = 1,
        Done = 2,
        Warning = 3,
        Error = 4,
        Stopped = 5,
    }
}
