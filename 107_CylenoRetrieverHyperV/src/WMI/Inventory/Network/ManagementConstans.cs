/*
 * Internal enumerations naming the kinds of virtual switch and switch-port connection.
 */
namespace Cyleno.Retriever.HyperV.WMI.Inventory.Network
{
	internal enum SwitchConnectionType
	{
		Private,
		Internal,
		ExternalOnly,
		External
	}

	internal enum PortConnectionType
	{
		Nothing,
		Internal,
		External,
		VirtualMachine
	}
}
