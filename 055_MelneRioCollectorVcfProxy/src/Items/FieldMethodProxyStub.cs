/*
 * Stands in locally for a field method object that lives in a remote agent process. Each member
 * looks up the agent's remote contract through the proxy provider and addresses the remote object
 * by its uid. Arguments are converted to ObjectDto, and results are converted back to objects.
 * CreateCall and InvokeEx do extra local work: CreateCall creates and registers a method call
 * stub, and InvokeEx turns its option into a cancellation token.
 */
using System.Collections;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Collector.Vcf.Proxy.Extensions;
using MelneRio.Collector.Vcf.Proxy.Services;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Vcf.Proxy.Items;

internal sealed class FieldMethodProxyStub : IFieldMethod
{
    private readonly Guid _proxiedFieldMethodUid;
    private readonly IVcfProxyProvider _proxyProvider;
    private readonly ProxiedObjectLifeTimeService _proxiedObjectLifeTimeService;
    private readonly Guid _agentId;

    public FieldMethodProxyStub(Guid proxiedFieldMethodUid, IVcfProxyProvider proxyProvider, ProxiedObjectLifeTimeService proxiedObjectLifeTimeService, Guid agentId)
    {
        _proxiedFieldMethodUid = proxiedFieldMethodUid;
        _proxyProvider = proxyProvider;
        _proxiedObjectLifeTimeService = proxiedObjectLifeTimeService;
        _agentId = agentId;
    }

    /// <summary>
    /// Resolved anew on each use rather than cached.
    /// </summary>
    private Agent.DataCollectionService.Interface.Collector.IFieldMethodContract RemoteContract => _proxyProvider.GetRemoteContract<Agent.DataCollectionService.Interface.Collector.IFieldMethodContract>(_agentId);

    /// <summary>
    /// Each read of Name, IsStatic or IsCollectable is a remote call.
    /// </summary>
    public string Name => GetName();

    public bool IsStatic => GetIsStatic();

    public bool IsCollectable => GetIsCollectable();

    public IMethodCall CreateCall(object option)
    {
        // The uid is chosen locally so the stub and the remote object share it; the remote object
        // is created before the stub is registered with the lifetime service, so a failed remote
        // call leaves nothing registered.
        var proxiedMethodCallUid = Guid.NewGuid();
        var methodCallStub = new MethodCallProxyStub(proxiedMethodCallUid, _proxyProvider, _agentId);
        RemoteContract.CreateMethodCallProxiedObject(_proxiedFieldMethodUid, proxiedMethodCallUid, ObjectDtoFactory.Create(option));
        _proxiedObjectLifeTimeService.Add(proxiedMethodCallUid, methodCallStub);
        return methodCallStub;
    }

    public object Get(string name)
    {
        return RemoteContract.Get(_proxiedFieldMethodUid, name).GetValue();
    }

    public IEnumerator GetEnumerator()
    {
        // Requests items from the remote List in pages, with a page-size argument of 100, and
        // unwraps each ObjectDto with GetValue.
        return new PagingWrapper<ObjectDto>(((request =>
        {
            return RemoteContract.List(_proxiedFieldMethodUid, request);
        })), 100).GetEnumerable().Select(x => x.GetValue()).GetEnumerator();
    }

    public object Invoke()
    {
        return RemoteContract.Invoke(_proxiedFieldMethodUid).ToObject();
    }

    public object InvokeEx(object option)
    {
        OneOfFieldMethodResultDto result;
        switch (option)
        {
            // An int is a timeout in milliseconds: 5000 gives a token that cancels after five
            // seconds, and the source is disposed once the call returns.
            case int intOption:
            {
                using var cts = new CancellationTokenSource(intOption);
                result = RemoteContract.InvokeEx(_proxiedFieldMethodUid, cts.Token);
                break;
            }
            case ulong ulongOption:
            {
                // A ulong is cast to nint and passed to NativeCancellationTokenAdapter; its Token
                // is used for the call, and the adapter is disposed afterwards.
                using var nativeToken = new NativeCancellationTokenAdapter((nint)ulongOption);
                result = RemoteContract.InvokeEx(_proxiedFieldMethodUid, nativeToken.Token);
                break;
            }
            case CancellationToken cancellationToken:
            {
                result = RemoteContract.InvokeEx(_proxiedFieldMethodUid, cancellationToken);
                break;
            }
            // Only an exact int, ulong or CancellationToken matches; a boxed long or uint option
            // throws InvalidArgument.
            default: throw new HResultException("Invalid option", ErrorCode.InvalidArgument);
        }

        return result.ToObject();
    }

    public void Reset(string name)
    {
        RemoteContract.Reset(_proxiedFieldMethodUid, name);
    }

    public void Set(string name, object value)
    {
        RemoteContract.Set(_proxiedFieldMethodUid, name, ObjectDtoFactory.Create(value));
    }

    public string GetName()
    {
        return RemoteContract.GetName(_proxiedFieldMethodUid);
    }

    public bool GetIsStatic()
    {
        return RemoteContract.GetIsStatic(_proxiedFieldMethodUid);
    }

    public bool GetIsCollectable()
    {
        return RemoteContract.GetIsCollectable(_proxiedFieldMethodUid);
    }
}
