/*
 * Local handle for a method call object created remotely under the same uid; state, result,
 * Execute and Cancel each go to the agent's method call contract.
 */
using MelneRio.Collector.Vcf.Proxy.Extensions;

namespace MelneRio.Collector.Vcf.Proxy.Items;

internal sealed class MethodCallProxyStub : IMethodCall
{
    private Guid _proxiedMethodCallUid;
    private IVcfProxyProvider _proxyProvider;
    private Guid _agentId;

    public MethodCallProxyStub(Guid proxiedMethodCallUid, IVcfProxyProvider proxyProvider, Guid agentId)
    {
        _proxiedMethodCallUid = proxiedMethodCallUid;
        _proxyProvider = proxyProvider;
        _agentId = agentId;
    }

    public event EventHandler Events;

    /// <summary>
    /// Read remotely on every access; the returned value is cast to EMethodCallState.
    /// </summary>
    public EMethodCallState State => (EMethodCallState)GetRemoteContract().GetState(_proxiedMethodCallUid);

    /// <summary>
    /// Also fetched remotely on each read, then converted from its DTO with ToObject.
    /// </summary>
    public object? Result => GetRemoteContract().GetResult(_proxiedMethodCallUid).ToObject();

    public void Cancel()
    {
        GetRemoteContract().Cancel(_proxiedMethodCallUid);
    }

    public void Execute()
    {
        GetRemoteContract().Execute(_proxiedMethodCallUid);
    }

    private  Agent.DataCollectionService.Interface.Collector.IMethodCallContract GetRemoteContract()
    {
        return _proxyProvider.GetRemoteContract<Agent.DataCollectionService.Interface.Collector.IMethodCallContract>(_agentId);
    }
}
