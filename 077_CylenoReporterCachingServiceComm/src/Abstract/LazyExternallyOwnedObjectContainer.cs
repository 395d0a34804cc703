/*
 * Gives lazy, cached access to a value that the service provider holds wrapped in
 * ExternallyOwned<T>. The value is resolved on the first read of Value, and every read checks for
 * maintenance first.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract;

/// <summary>
/// Контейнер для ленивой инициализации внешне контролируемого объекта.
/// </summary>
/// <typeparam name="T">Тип объекта.</typeparam>
public class LazyExternallyOwnedObjectContainer<T> : ILazyContainer<T>
{
    private readonly IServiceProvider _sp;
    private readonly IMaintenanceManager _maintenanceManager;

    private bool _initialized;
    private T _value;

    public LazyExternallyOwnedObjectContainer(IServiceProvider sp, IMaintenanceManager maintenanceManager)
    {
        _sp = sp;
        _maintenanceManager = maintenanceManager;
    }

    public T Value
    {
        get
        {
            // This check runs before the cache check, so even a value that was already resolved is
            // not handed out while maintenance is reported.
            _maintenanceManager.CheckAndThrowMaintenanceInProgress();

            if (!_initialized)
            {
                _value = _sp.GetRequiredService<ExternallyOwned<T>>().Value;
                // The flag is set only after the lookup succeeds, so a lookup that throws is
                // retried on the next read; the flag also keeps a null value cached.
                _initialized = true;
            }

            return _value;
        }
    }
}
