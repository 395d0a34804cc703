/*
 * COM-visible log entry for an agent's task session: agent id, timestamp and detail text.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("870992BC-BBFF-4993-A8CD-F6E67A62CFB0")]
    public interface IAgentTaskSessionLog
    {
        Guid AgentId { get; set; }
        DateTime LogDateTime { get; set; }
        string Details { get; set; }
    }
}
