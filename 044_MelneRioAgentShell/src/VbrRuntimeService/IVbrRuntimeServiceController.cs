/*
 * COM-visible query that returns one runtime service's state as an integer, selected by agent,
 * entity type and service uid.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell.VbrRuntimeService
{
    [ComVisible(true)]
    [Guid("55D79F57-97F6-4E2B-874C-47AF5F051F07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVbrRuntimeServiceController
    {
        int GetRuntimeServiceState(Guid agentId, int entityType, Guid serviceUid);
    }
}
