namespace MelneRio.Enums
{
    /// <summary>
    /// Whether an event made from a hypervisor task marks its start or its end (MelneRio.DataProvider.Api.EventWithTask);
    /// values start at 1, as in the COM contract's copy (_PerfHelperAPI.EventWithTaskStatus).
    /// </summary>
    public enum EventWithTaskStatus
    {
        Started = 1,
        Completed = 2,
        // An event with no task (the EvteTo collector, 057); the gRPC contract's Unknown.
        Unknown = 0,
    }
}
