using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Interfaces.NotificationBell
{
    /// <summary>
    /// Уведомление колокольчика
    /// </summary>
    public interface INotification
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Описание
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Дата происшествия
        /// </summary>
        DateTimeOffset CreationDate { get; }

        /// <summary>
        /// Уровень серьезности
        /// </summary>
        NotificationSeverity Severity { get; }

        /// <summary>
        /// Получить доступные действия для уведомления
        /// </summary>
        /// <returns>Доступные действия</returns>
        IEnumerable<string> GetActions();

        /// <summary>
        /// Выполнить действие для уведомления
        /// </summary>
        /// <param name="action">Выполняемое действие</param>
        /// <param name="parameters">Параметры действия</param>
        System.Threading.Tasks.Task ExecuteAction(string action, IDictionary<string, object> parameters);
    }
}
