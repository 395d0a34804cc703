/*
 * COM-visible record of one agent task: its id, the agent and host it targets, an activity id,
 * integer type and status, creation time and error text.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5CAEB630-C1F1-494A-837A-4B8C9AAF1EB3")]
    public interface IAgentTask
    {
        Guid TaskId { get; set; }
        Guid AgentId { get; set; }
        string AgentHostName { get; set; }
        Guid ActivityId { get; set; }
        int Type { get; set; }
        int Status { get; set; }
        DateTime CreationTime { get; set; }
        string Error { get; set; }
    }
}
