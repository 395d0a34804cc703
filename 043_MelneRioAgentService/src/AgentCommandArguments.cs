/*
 * Holds the literal "unregister" command argument as a shared constant.
 */
namespace MelneRio.Agent.Service;

internal static class AgentCommandArguments
{
    internal const string UnregisterCommand = "unregister";
}
