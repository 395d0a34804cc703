using System.Threading.Tasks;

namespace Cyleno.Communication.TypeProvider;

/// <summary>
/// What an incoming call asks for: the contract and method names as they are on the wire.
/// </summary>
public interface IIncomingCallInfo
{
    string ContractName { get; }

    string MethodName { get; }
}

/// <summary>
/// An incoming call that an interceptor may let through by calling Invoke.
/// </summary>
public interface IIncomingCall : IIncomingCallInfo
{
    /// <summary>
    /// Runs the published method; its exception, if any, is thrown from here.
    /// </summary>
    Task<MethodCallResult> Invoke();
}

/// <summary>
/// Set on a channel endpoint, sees every call that comes in on it; throwing refuses the call and the exception
/// goes back to the caller.
/// </summary>
public interface IIncomingCallInterceptor
{
    Task<MethodCallResult> OnInvoke(IIncomingCall call);
}

/// <summary>
/// The value a published method returned (null for void and Task).
/// </summary>
public sealed class MethodCallResult
{
    public MethodCallResult(object returnValue)
    {
        ReturnValue = returnValue;
    }

    public object ReturnValue { get; }
}
