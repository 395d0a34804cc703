/*
 * COM view of a task-related event: its event type string, and whether it marks a task start or a
 * completion.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("3896A390-24F6-4a15-9A66-FEFBDEE80C4F")]
    public interface IEventWithTask
    {
        #region Properties
        [DispId(1)]
        string typeEventWithTask { get; }

        [DispId(2)]
        EventWithTaskStatus Status { get; }
        #endregion
    }
}
