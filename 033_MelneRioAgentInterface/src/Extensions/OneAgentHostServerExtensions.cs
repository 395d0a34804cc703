/*
 * Adds a shortcut on IOneAgentHostServer that builds a VcfDisposableContractHolder for a contract
 * type and pier id; the caller owns the returned holder.
 */
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
namespace MelneRio.Agent.Interface.Extensions;

public static class OneAgentHostServerExtensions
{
    public static VcfDisposableContractHolder<TContract> GetDisposableProxyFor<TContract>(
        this IOneAgentHostServer hostServer,
        NetworkPierId pierId)
        where TContract : class
        => new VcfDisposableContractHolder<TContract>(hostServer, pierId);

}
