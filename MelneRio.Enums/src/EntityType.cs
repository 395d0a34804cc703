namespace MelneRio.Enums
{
    /// <summary>
    /// Kind of a monitored entity as the agent, the collectors and the reporter's banners name it.
    /// </summary>
    public enum EntityType
    {
        Unknown = 0,
        EvteTo = 1,
        EsxiHost = 2,
        Job = 3,
        BackupServer = 4,
        ManagedServer = 5,
        VBRServer = 6,
        // Runtime service entities of the backup server (044's VbrRuntimeServiceController maps them).
        Vm = 7,
        Repository = 8,
        Tape = 9,
        Proxy = 10,
    }
}
