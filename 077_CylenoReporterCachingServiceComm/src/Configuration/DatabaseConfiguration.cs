using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация базы данных.
/// </summary>
public class DatabaseConfiguration
{
    /// <summary>
    /// Строка подключения к базе данных.
    /// </summary>
    public string ConnectionString { get; set; }

    /// <summary>
    /// Таймаут для выполняемых команд с базой данных.
    /// Если не задан, будет использовано значение <see cref="CommandTimeoutDefault"/>.
    /// </summary>
    public TimeSpan? CommandTimeout { get; set; }

    /// <summary>
    /// Only null falls back to the default. An explicit zero or other configured value is returned
    /// as is. For example, if unset it returns 30 minutes.
    /// </summary>
    public TimeSpan GetCommandTimeout()
    {
        return CommandTimeout ?? CommandTimeoutDefault;
    }

    /// <summary>
    /// Таймаут команд с БД по умолчанию.
    /// </summary>
    public static TimeSpan CommandTimeoutDefault = TimeSpan.FromMinutes(30);
}
