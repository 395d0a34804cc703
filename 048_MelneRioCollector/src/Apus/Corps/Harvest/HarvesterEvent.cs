/*
 * Declares the kinds of event a harvester raises and the interfaces that carry each kind's
 * payload: a text message, a received record, a reached point held as a plain object, or a job
 * paired with one of its job events. A consumer reads EventType and then casts to the matching
 * interface.
 */
using MelneRio.Collector;

namespace MelneRio.Collector.Apus.Corps.Harvest
{
    public enum HarvesterEventType
    {
        JobScheduled = 0,
        JobStarted = 1,
        Received = 2,
        Reached = 3,
        JobFinished = 4,
        JobCancelled = 5,
        JobSkipped = 6,
        JobEvent = 7,
        Message = 8
    }

    public interface HarvesterEvent
    {
        HarvesterEventType EventType { get; }
    }

    public interface HarvesterEventMessage : HarvesterEvent
    {
        string Message { get; }
    }

    public interface HarvesterEventReceived : HarvesterEvent
    {
        Record Record { get; }
    }

    public interface HarvesterEventReached : HarvesterEvent
    {
        object Point { get; }
    }

    public interface HarvesterEventJobEvent : HarvesterEvent
    {
        Job Job { get; }
        JobEvent JobEvent { get; }
    }
}
