namespace MelneRio.Enums
{
    /// <summary>
    /// State of a product an agent monitors on its machine; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.AgentMonitoredProductStatus).
    /// </summary>
    public enum AgentMonitoredProductStatus
    {
        Unknown = 0,
        NotInstalled = 1,
        NotRunning = 2,
        Running = 3,
    }
}
