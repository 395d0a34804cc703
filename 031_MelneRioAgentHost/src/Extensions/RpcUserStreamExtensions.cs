using System;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Extensions;

public static class RpcUserStreamExtensions
{
    /// <summary>
    /// Ends the stream with the error for the other side; a failure to do so goes to onError only.
    /// </summary>
    public static void AbortSafe(this RpcUserStream stream, Exception error, Action<Exception> onError)
    {
        try
        {
            stream.Abort(error);
        }
        catch (Exception e)
        {
            onError(e);
        }
    }

    /// <summary>
    /// Disposes the stream; a failure to do so goes to onError only.
    /// </summary>
    public static async Task DisposeSafeAsync(this RpcUserStream stream, Action<Exception> onError)
    {
        try
        {
            await stream.DisposeAsync();
        }
        catch (Exception e)
        {
            onError(e);
        }
    }
}
