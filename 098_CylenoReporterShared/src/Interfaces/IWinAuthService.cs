/*
 * Declares a disposable Windows authentication service with Start and Stop.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IWinAuthService : IDisposable
{
    void Start();

    void Stop();
}
