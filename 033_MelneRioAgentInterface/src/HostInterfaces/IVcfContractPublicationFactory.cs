/*
 * Declares one asynchronous call that returns an IRemoteContract instance.
 */
using System.Threading.Tasks;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IVcfContractPublicationFactory
{
    Task<IRemoteContract> TryGetContractInstanceAsync();
}
