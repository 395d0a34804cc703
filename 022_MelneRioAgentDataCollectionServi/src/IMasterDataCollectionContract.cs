using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface
{
	/// <summary>
	/// Published only by the data collection service of a master agent; it declares no methods, its
	/// presence marks the master.
	/// </summary>
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IMasterDataCollectionContract")]
	public interface IMasterDataCollectionContract
	{
	}
}
