using System;
using System.Threading.Tasks;
using Cyleno.Communication.TypeProvider;

namespace MelneRio.Agent.Host.Network.Interceptors;

/// <summary>
/// Default interceptor that allows all calls
/// </summary>
class DefaultAgentInterceptor : IIncomingCallInterceptor
{
    /// <summary>
    /// Every call is passed straight through to its target without any checks.
    /// </summary>
    public async Task<MethodCallResult> OnInvoke(IIncomingCall call)
    {
        return await call.Invoke();
    }
}
