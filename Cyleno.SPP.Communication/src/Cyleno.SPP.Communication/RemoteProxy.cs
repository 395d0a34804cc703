using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;
using Cyleno.SPP.Communication.TypeProvider;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Implements a contract interface by sending each call over a channel: through a fixed endpoint, or through the
/// connection its host finds for the target pier at the time of the call.
/// </summary>
internal class RemoteProxy : DispatchProxy
{
    private static readonly MethodInfo CastMethod = typeof(RemoteProxy).GetMethod(nameof(Cast), BindingFlags.NonPublic | BindingFlags.Static);
    /// <summary>
    /// Built once per result type and reused.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Func<Task<object>, object>> Casts = new();

    private ChannelHostBase _host;
    private ChannelEndPoint _endPoint;
    private string _targetPier;
    private ContractTypeInfo _contract;

    internal static T Create<T>(ChannelHostBase host, ChannelEndPoint endPoint, string targetPier) where T : class
    {
        var contract = ContractTypeInfo.Get(typeof(T));
        var proxy = (RemoteProxy)DispatchProxy.Create(typeof(T), typeof(RemoteProxy));
        proxy._host = host;
        proxy._endPoint = endPoint;
        proxy._targetPier = targetPier;
        proxy._contract = contract;
        return (T)(object)proxy;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        var method = _contract.GetMethod(targetMethod);
        var task = InvokeAsync(method, args ?? Array.Empty<object>());
        // A synchronous contract method blocks the calling thread until the remote answer arrives.
        if (!method.IsAsync)
            return task.GetAwaiter().GetResult();
        if (method.ValueType == null)
            return task;
        // The interface expects Task<T>, so the Task<object> is wrapped in a typed task for that
        // T.
        return Casts.GetOrAdd(method.ValueType,
            t => (Func<Task<object>, object>)CastMethod.MakeGenericMethod(t).CreateDelegate(typeof(Func<Task<object>, object>)))(task);
    }

    private async Task<object> InvokeAsync(ContractTypeInfo.RemoteMethod method, object[] args)
    {
        // Without a fixed endpoint the session is looked up on each call; a fixed endpoint with no
        // open session fails at once instead.
        var session = _endPoint == null
            ? _host.ResolveOutgoing(_targetPier)
            : _endPoint.Session is { IsClosed: false } endPointSession
                ? endPointSession
                : throw new EndpointShutdownException($"The channel to {_endPoint.RemoteEndpoint} is closed");
        return await session.InvokeAsync(_targetPier, _contract, method, args).ConfigureAwait(false);
    }

    private static object Cast<T>(Task<object> task) => CastAsync<T>(task);

    private static async Task<T> CastAsync<T>(Task<object> task)
    {
        var value = await task.ConfigureAwait(false);
        // A null result becomes default(T), so a value type gives its zero value rather than
        // failing to unbox.
        return value == null ? default : (T)value;
    }
}
