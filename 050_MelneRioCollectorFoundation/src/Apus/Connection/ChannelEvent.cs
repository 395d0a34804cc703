/*
 * Defines the kinds of event a channel can raise: requests with an outcome and a duration, data
 * portions with progress counters, failures that a handler can mark as ceased, and text messages.
 * Each abstract kind has static Create factories that return a private nested Event subclass, so
 * callers work only with the abstract type and its get-only properties. PortionData and
 * PortionData<T> are separate abstract types for reading a payload as object, as T, or through a
 * typed wrapper.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Connection;

[SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                 Justification = "Is not related because of fluent API")]
public abstract class ChannelEvent
{
    protected ChannelEvent()
    {
    }
}

public abstract class ChannelEventRequest : ChannelEvent
{
    /// <summary>
    /// Short form for a successful request: Create(span) gives the same result as Create(true,
    /// span).
    /// </summary>
    public static ChannelEventRequest Create(TimeSpan span) => new Event(true, span);

    public static ChannelEventRequest Create(bool succeeded, TimeSpan span) => new Event(succeeded, span);

    public abstract bool Succeeded { get; }

    public abstract TimeSpan Elapsed { get; }

    /// <summary>
    /// Private, so outside code gets this implementation only through the Create factories above.
    /// </summary>
    private class Event : ChannelEventRequest
    {
        public Event(bool succeeded, TimeSpan span)
        {
            (Succeeded, Elapsed) = (succeeded, span);
        }

        public override bool Succeeded { get; }

        public override TimeSpan Elapsed { get; }
    }
}

[SuppressMessage("Roslynator", "RCS1046:",
                 Justification = "Is not related because of fluent API")]
public abstract class PortionData
{
    [SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                     Justification = "Is not related because of fluent API")]
    public abstract object Get();

    [SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                     Justification = "Is not related because of fluent API")]
    public abstract T Get<T>();

    [SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                     Justification = "Is not related because of fluent API")]
    public abstract PortionData<T> As<T>();

    protected PortionData()
    {
    }
}

/// <summary>
/// Does not derive from PortionData. It is the separate abstract type that PortionData.As&lt;T&gt;
/// returns.
/// </summary>
public abstract class PortionData<T>
{
    public abstract T Value { get; }
}

[SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                 Justification = "Is not related because of fluent API")]
public abstract class ChannelEventPortion : ChannelEvent
{
    /// <summary>
    /// Stores the values as given, without comparing progress against overall.
    /// </summary>
    public static ChannelEventPortion Create(object      data,
                                             uint        overall,
                                             uint        progress,
                                             TimeSpan    span) =>
                                      new Event(data, overall, progress, span);

    /// <summary>
    /// Short form without progress data. Example: Create(x) gives Data = x, Overall = 0, Progress =
    /// 0 and RetrievalTime = TimeSpan.Zero.
    /// </summary>
    public static ChannelEventPortion Create(object data) => new Event(data, 0, 0, TimeSpan.Zero);

    public abstract object Data { get; }

    public abstract uint Overall { get; }

    public abstract uint Progress { get; }

    public abstract TimeSpan RetrievalTime { get; }

    private class Event : ChannelEventPortion
    {
        public Event(object data, uint overall, uint progress, TimeSpan span)
        {
            (Data, Overall, Progress, RetrievalTime) = (data, overall, progress, span);
        }

        public override object Data { get; }

        public override uint Overall { get; }

        public override uint Progress { get; }

        public override TimeSpan RetrievalTime { get; }
    }
}

public abstract class ChannelEventFailure : ChannelEvent
{
    public static ChannelEventFailure Create(Exception exception) => new Event(exception);

    public abstract Exception Exception { get; }

    public abstract void Cease();

    public abstract bool IsCeased { get; }

    private class Event : ChannelEventFailure
    {
        /// <summary>
        /// Starts out false. Cease is its only writer and only sets it to true, so once an event is
        /// ceased it stays ceased.
        /// </summary>
        private bool _Ceased;

        public Event(Exception exception)
        {
            Exception = exception;
        }

        public override Exception Exception { get; }


        /// <summary>
        /// One-way flag that any holder of the event can set. Nothing in this type clears it again.
        /// </summary>
        public override void Cease() => _Ceased = true;

        public override bool IsCeased => _Ceased;
    }
}

public abstract class ChannelEventMessage : ChannelEvent
{
    /// <summary>
    /// Stores the message exactly as given.
    /// </summary>
    public static ChannelEventMessage Create(string message) => new Event(message);

    public abstract string Message { get; }

    private class Event : ChannelEventMessage
    {
        public Event(string message)
        {
            Message = message;
        }

        public override string Message { get; }
    }
}
