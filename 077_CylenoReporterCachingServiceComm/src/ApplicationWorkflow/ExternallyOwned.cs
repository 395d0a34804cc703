// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

/// <summary>
/// Обертка над экземпляром, время жизни которого контролирует не данный контейнер зависимостей,
/// а внешний код.
/// </summary>
/// <typeparam name="T">Тип значения.</typeparam>
public sealed class ExternallyOwned<T>
{
    /// <summary>
    /// The wrapper itself is not disposable, so disposing the container leaves Value alone.
    /// </summary>
    public ExternallyOwned(T value)
    {
        Value = value;
    }

    public T Value { get; }
}
