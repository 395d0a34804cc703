/*
 * Abstract disposable unit around a CancellationToken, exposing the token's cancellation state
 * directly.
 */
using System;
using System.Threading;

namespace MelneRio.Collector.Foundation.Apus.Dust;

public abstract class CancellationUnit : IDisposable
{
    /// <summary>
    /// Reads the flag from Token on every access.
    /// </summary>
    public bool IsCancellationRequested
    {
        get
        {
            return Token.IsCancellationRequested;
        }
    }

    public abstract CancellationToken Token
    {
        get;
    }

    public abstract void Dispose();
}
