/*
 * Returns a remote contract of the requested reference type, chosen by type alone.
 */
namespace MelneRio.Agent.Interface.Network;

public interface IRemoteContractProvider
{
    TContract GetRemoteContract<TContract>() where TContract : class;
}
