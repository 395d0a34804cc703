using System.Reflection;
using System.Threading.Tasks;
using Cyleno.Communication.TypeProvider;
using Cyleno.SPP.Communication.TypeProvider;

namespace Cyleno.SPP.Communication.Session;

/// <summary>
/// A call that came in for a published object, ready to run.
/// </summary>
internal sealed class IncomingCall : IIncomingCall
{
    private readonly object _instance;
    private readonly ContractTypeInfo.RemoteMethod _method;
    private readonly object[] _args;

    public IncomingCall(string contractName, string methodName, object instance, ContractTypeInfo.RemoteMethod method, object[] args)
    {
        ContractName = contractName;
        MethodName = methodName;
        _instance = instance;
        _method = method;
        _args = args;
    }

    public string ContractName { get; }

    public string MethodName { get; }

    public async Task<MethodCallResult> Invoke()
    {
        // DoNotWrapExceptions lets an exception from the target method surface as itself instead
        // of inside a TargetInvocationException.
        var value = _method.Method.Invoke(_instance, BindingFlags.DoNotWrapExceptions, null, _args, null);
        if (_method.IsAsync && value is Task task)
        {
            await task.ConfigureAwait(false);
            // TaskResult is null for a plain Task, so the call then yields null. For Task of T the
            // result is read through reflection only after the await has finished.
            value = _method.TaskResult?.GetValue(task);
        }

        return new MethodCallResult(value);
    }
}
