/*
 * Exposes a fixed GUID as the master agent id.
 */
namespace MelneRio.Agent.Interface;

public static class OneAgentInterfaceConstants
{
	public static Guid MasterAgentId { get; } = new Guid("DE731C4F-919B-4328-9EFC-C014B40A6A4C");
}
