using System.Linq;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Cyleno.Communication.TypeProvider;

using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Network.Interceptors;

/// <summary>
/// Lets through only the calls named in the allowed list (contract and method); any other call of the agent is refused.
/// </summary>
internal class LimitedEndpointsVcfInterceptor : IIncomingCallInterceptor
{
    private readonly AgentId _agentId;
    private readonly AgentInstanceId _agentInstanceId;
    private readonly VcfMethodInfo[] _allowedMethods;
    private readonly ILogger _logger;

    public LimitedEndpointsVcfInterceptor(
        AgentId agentId,
        AgentInstanceId agentInstanceId,
        VcfMethodInfo[] allowedMethods,
        ILogger logger)
    {
        _agentId = agentId;
        _agentInstanceId = agentInstanceId;
        _allowedMethods = allowedMethods;
        _logger = logger;
    }

    public async Task<MethodCallResult> OnInvoke(IIncomingCall call)
    {
        // Validation runs before the call is invoked, so a refused call throws here and never
        // reaches the target method.
        await ValidateCallAsync(call);
        return await call.Invoke();
    }

    protected virtual Task ValidateCallAsync(IIncomingCallInfo call)
    {
        // Contract and method names must both match exactly; comparison is ordinal and
        // case-sensitive. An empty list refuses every call.
        if (!_allowedMethods.Any(m => m.ContractName == call.ContractName && m.MethodName == call.MethodName))
        {
            // The log records both contract and method name, while the exception message names
            // only the method.
            _logger.LogWarning("Call {Contract}.{Method} denied for agent {AgentId} instance ID {InstanceId}",
                call.ContractName, call.MethodName, _agentId, _agentInstanceId);
            throw new InvokeDeniedException(
                $"Failed to perform the operation. The method {call.MethodName} is not allowed for Cyleno Analytics service with instance ID {_agentInstanceId}.");
        }

        return Task.CompletedTask;
    }
}
