/*
 * Internal abstract registry that creates and releases dispensers by id, and ensures and releases
 * quotas by name. The two concrete helpers only forward to the given Quota, so what propagating or
 * redeeming a quota against a dispenser does is decided by Quota itself.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Connection;

[SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'",
                 Justification = "Forced to match Channel.Id type")]
internal abstract class Distributor
{
    public abstract Dispenser CreateDispenser(ulong              id,
                                              string             name,
                                              string             alias,
                                              IManagerService    manager,
                                              IChannelFactory    channelFactory);


    public abstract void ReleaseDispenser(ulong id);

    public abstract Quota EnsureQuota(string name);

    public abstract void ReleaseQuota(string name);

    public void PropagateQuota(Quota quota, Dispenser dispenser) => quota.Propagate(dispenser);

    public void RedeemQuota(Quota quota, Dispenser dispenser) => quota.Redeem(dispenser);
}
