/*
 * Declares a synchronous getter that returns a process identifier value.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Interfaces;

public interface IProcessIdProvider
{
    ProcessId GetProcessId();
}
