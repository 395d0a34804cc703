/*
 * COM-visible task phase for IEventWithTask.Status; no member has the value 0.
 */
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [ComVisible(true)]
    public enum EventWithTaskStatus
    {
        TaskStarted = 1,
        TaskCompleted = 2
    }
}
