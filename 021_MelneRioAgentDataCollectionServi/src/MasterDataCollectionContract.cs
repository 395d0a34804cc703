/*
 * A contract implementation marked for singleton activation by the communication layer; it defines
 * no members, and its constructor ignores the injected logger.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService; 

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public sealed class MasterDataCollectionContract : IMasterDataCollectionContract
{
    public MasterDataCollectionContract(
        ILogger<MasterDataCollectionContract> logger)
    {
    }
}
