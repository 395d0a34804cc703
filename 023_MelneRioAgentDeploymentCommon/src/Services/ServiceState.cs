namespace MelneRio.Agent.Deployment.Common.Services
{
    /// <summary>
    /// The states of a Windows service (SERVICE_STATUS.dwCurrentState).
    /// </summary>
    public enum ServiceState
    {
        Unknown = 0,
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }
}
