using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.NotificationBell;

namespace Cyleno.Reporter.Shared.Interfaces.NotificationBell
{
    /// <summary>
    /// Сервис уведомлений колокольчика
    /// </summary>
    public interface INotificationBellService
    {
        /// <summary>
        /// Получить уведомления сервиса колокольчика
        /// </summary>
        /// <param name="userId">Идентификатор текущего пользователя</param>
        /// <returns>Уведомления</returns>
        Task<IQueryable<NotificationInfo>> GetNotifications(int userId);

        /// <summary>
        /// Получить уведомление
        /// </summary>
        /// <param name="id">Идентификатор уведомления</param>
        /// <param name="userId">Идентификатор текущего пользователя</param>
        /// <returns>Уведомление</returns>
        Task<NotificationInfo> GetNotification(long id, int userId);

        /// <summary>
        /// Сохранить уведомление
        /// </summary>
        /// <param name="notification">Уведомление</param>
        /// <returns>Идентификатор созданного уведомления</returns>
        Task<long> SetNotification(INotification notification);

        /// <summary>
        /// Попытаться удалить уведомление
        /// </summary>
        /// <param name="id">Идентификатор уведомления</param>
        /// <returns>Успешность операции</returns>
        Task<bool> TryRemoveNotification(long id);

        /// <summary>
        /// Попытаться удалить уведомление пользователем
        /// </summary>
        /// <param name="id">Идентификатор уведомления</param>
        /// <param name="userId">Идентификатор пользователя, которому принадлежит уведомление</param>
        /// <returns>Успешность операции</returns>
        Task<bool> TryRemoveUserNotification(long id, int userId);

        /// <summary>
        /// Выполнить действие для уведомления
        /// </summary>
        /// <param name="id">Идентификатор уведомления</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <param name="action">Выполняемое действие</param>
        /// <param name="parameters">Дополнительные параметры</param>
        /// <returns>Задача выполнения действия</returns>
        Task ExecuteNotificationAction(
            long id,
            int userId,
            string action,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Попытаться получить идентификатор уведомления по заданному ключу
        /// </summary>
        /// <param name="key">Ключ уведомления</param>
        /// <param name="id">Идентификатор уведомления если найден</param>
        /// <returns>Успешность операции</returns>
        bool TryGetNotificationIdByKey(string key, out long id);

        /// <summary>
        /// Добавление уведомления
        /// </summary>
        /// <param name="key">Идентификатор уведомления</param>
        /// <param name="caption">Заголовок уведомления</param>
        /// <param name="description">Описание</param>
        /// <param name="date">Дата происшествия</param>
        /// <param name="severity">Уровень серьезности</param>
        Task<long> AddNotification(string key, string caption, string description, DateTimeOffset date, NotificationSeverity severity);

        /// <summary>
        /// Добавление уведомление для хоста
        /// </summary>
        /// <param name="key">Идентификатор уведомления</param>
        /// <param name="caption">Заголовок уведомления</param>
        /// <param name="description">Описание</param>
        /// <param name="hostName">Имя хоста</param>
        /// <param name="date">Дата происшествия</param>
        /// <param name="severity">Уровень серьезности</param>
        Task<long> AddHostNotification(string key, string caption, string description, string hostName, DateTimeOffset date, NotificationSeverity severity);
    }
}
