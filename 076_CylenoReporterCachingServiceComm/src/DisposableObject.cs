using System;

namespace Cyleno.Reporter.CachingService.Common;

/// <summary>
/// Hands out a value whose lifetime belongs to another object (e.g. the DI scope that created it);
/// disposing the wrapper disposes that owner.
/// </summary>
public sealed class DisposableObject<T> : IDisposable
{
    private readonly IDisposable _owner;

    public DisposableObject(T value, IDisposable owner)
    {
        Value = value;
        _owner = owner;
    }

    public T Value { get; }

    public void Dispose()
    {
        _owner?.Dispose();
    }
}
