/*
 * Turns changes in two monitored option sets into workflow events for subscribed observers. The
 * constructor snapshots the first registered reporter's delayed-connection key and the database
 * connection string, then registers change callbacks whose handles are kept for disposal. Each
 * callback compares the new value with the snapshot under a shared lock, stores it, and pushes an
 * event to every observer when the change qualifies. Subscribe returns a handle that removes the
 * observer again.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow.Events;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using IObserver = System.IObserver<Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow.IApplicationWorkflowEvent>;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal sealed class ApplicationWorkflowServiceEventProvider : IObservable<IApplicationWorkflowEvent>, IDisposable
{
    /// <summary>
    /// Shared by both change callbacks so their compare-and-store steps on the snapshot do not
    /// interleave.
    /// </summary>
    private object _lock = new();
    private readonly ILogger _logger;
    private readonly MonitoredConfigurationChanges _monitoredConfigurationChanges;
    private readonly List<IObserver> _observers = [];
    private readonly List<IDisposable> _disposables = [];

    /// <summary>
    /// Вспомогательный класс для хранения состояния изменений конфигурации
    /// в контексте обработки определённых изменений
    /// </summary>
    private class MonitoredConfigurationChanges
    {
        public string? DelayedConnectionPrivateKey { get; set; }
        public string? DbConnectionString { get; set; }
    }

    /// <summary>
    /// Регистрация наблюдателя
    /// </summary>
    public ApplicationWorkflowServiceEventProvider(IOptionsMonitor<AuthorizationConfiguration> settings, IOptionsMonitor<DatabaseConfiguration> dbSettings, ILogger<ApplicationWorkflowServiceEventProvider> logger)
    {
        _logger = logger;
        _monitoredConfigurationChanges = new MonitoredConfigurationChanges
        {
            DelayedConnectionPrivateKey = settings.CurrentValue?.RegisteredReporters?.FirstOrDefault()?.DelayedConnectionPrivateKey,
            DbConnectionString = dbSettings.CurrentValue?.ConnectionString,
        };
        // OnChange returns registration handles; Dispose releases them so the callbacks stop
        // running after this provider is disposed.
        _disposables.Add(settings.OnChange(AuthConfigChanged));
        _disposables.Add(dbSettings.OnChange(DatabaseConfigChanged));
    }

    /// <summary>
    /// Подписка
    /// </summary>
    public IDisposable Subscribe(IObserver observer)
    {
        _observers.Add(observer);
        return new RegisteredObserver(_observers, observer);
    }

    public void Dispose()
    {
        foreach (var disposable in _disposables)
        {
            disposable.Dispose();
        }
    }

    private void AuthConfigChanged(AuthorizationConfiguration config, string? s)
    {
        lock (_lock)
        {
            var delayedConnectionPrivateKey = config.RegisteredReporters?.FirstOrDefault()?.DelayedConnectionPrivateKey;
            // Only a real change proceeds; repeated notifications with the same value, including
            // null after null, return here. Example: key A followed by key A again raises nothing.
            if (string.Equals(delayedConnectionPrivateKey, _monitoredConfigurationChanges.DelayedConnectionPrivateKey))
            {
                return;
            }
            _monitoredConfigurationChanges.DelayedConnectionPrivateKey = delayedConnectionPrivateKey;

            // An event is raised only when the key becomes null or empty; a change from one
            // non-empty key to another just updates the snapshot without notifying anyone.
            if (string.IsNullOrEmpty(delayedConnectionPrivateKey))
            {
                _logger.LogWarning("Initial connect key set, restart service workflow");
                var reporterConnectionSettingsChanged = new ReporterConnectionSettingsChangedEvent();
                SendNotification(reporterConnectionSettingsChanged);
            }
        }
    }

    private void DatabaseConfigChanged(DatabaseConfiguration config, string? s)
    {
        lock (_lock)
        {
            // Same comparison as the authorization handler, but here any change of the connection
            // string, including to null or empty, raises DataBaseChangedEvent.
            if (string.Equals(config.ConnectionString, _monitoredConfigurationChanges.DbConnectionString))
            {
                return;
            }
            _monitoredConfigurationChanges.DbConnectionString = config.ConnectionString;

            // Only the fact of the change is written to the log, not the connection string.
            _logger.LogWarning("Database connection settings changed");
            var dbChangedEvent = new DataBaseChangedEvent();
            SendNotification(dbChangedEvent);
        }
    }

    private void SendNotification(IApplicationWorkflowEvent ev)
    {
        // Observers are called in turn; an exception from one is logged and does not stop delivery
        // to the rest.
        foreach (var observer in _observers)
        {
            try
            {
                observer.OnNext(ev);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to send notification to observer {Type}", observer.GetType().Name);
            }
        }
    }

    // Вспомогательный класс для управления подпиской
    private class RegisteredObserver : IDisposable
    {
        private List<IObserver> _observers;
        private IObserver _observer;

        public RegisteredObserver(List<IObserver> _observers, IObserver _observer)
        {
            this._observers = _observers;
            this._observer = _observer;
        }

        public void Dispose()
        {
            // Removes only the first matching entry, so an observer subscribed twice keeps
            // receiving events until both handles are disposed.
            _observers.Remove(_observer);
        }
    }
}
