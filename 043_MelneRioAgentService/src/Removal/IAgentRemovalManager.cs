/*
 * Contract for beginning agent removal, which returns nothing.
 */
namespace MelneRio.Agent.Service.Removal;

internal interface IAgentRemovalManager
{
    void StartAgentRemoval();
}
