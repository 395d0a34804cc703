/*
 * Enumerations for a VM's virtual drive attachment and network adapter kind.
 */
namespace Cyleno.Retriever.HyperV
{
	public enum VirtualDriveConnectionType
	{
		Physical = 0,
		Image = 1,
		Unknown = 2
	}

	public enum VMNetworkType
	{
		Synthetic = 0,
		Emulated = 1,
	}
}
