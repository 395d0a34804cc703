/*
 * Creates one ProcessId per provider instance and returns that same id on every call.
 */
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Utils;

internal class ProcessIdProvider : IProcessIdProvider
{
    private readonly ProcessId _processId = ProcessId.NewProcessId();
    public ProcessId GetProcessId() => _processId;
}
