/*
 * Declares job-level event kinds and their payload interfaces. Values 0 to 6 match
 * HarvesterEventType, but Message is 7 here and 8 there, so casting one enum to the other by
 * number is only valid up to Skipped. JobEventScheduled's Collection has only a setter, so a
 * handler can assign it but cannot read it.
 */
namespace MelneRio.Collector.Apus.Corps.Harvest
{
    public enum JobEventType
    {
        Scheduled = 0,
        Started = 1,
        Received = 2,
        Reached = 3,
        Finished = 4,
        Cancelled = 5,
        Skipped = 6,
        Message = 7
    }

    public interface JobEvent
    {
        JobEventType EventType { get; }
    }

    public interface JobEventMessage : JobEvent
    {
        string Message { get; }
    }

    public interface JobEventScheduled : JobEvent
    {
        Collection Collection { set; }
    }

    public interface JobEventReceived : JobEvent
    {
        Record Record { get; }
    }

    public interface JobEventReached : JobEvent
    {
        object Point { get; }
    }

}
