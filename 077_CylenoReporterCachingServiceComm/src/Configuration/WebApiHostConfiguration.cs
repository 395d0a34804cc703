using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация хоста WebApi.
/// </summary>
public class WebApiHostConfiguration
{
    /// <summary>
    /// The address the internal web API listens on (e.g. 127.0.0.1).
    /// </summary>
    public string ListenAddress { get; set; }

    /// <summary>
    /// Порт HTTPS.
    /// </summary>
    public int HttpsPort { get; set; }

    /// <summary>
    /// Отпечаток сертификата в хранилище компьютера для сертификата HTTPS.
    /// </summary>
    public string HttpsCertificateThumbprint { get; set; }

    /// <summary>
    /// Время жизни токена аутентификации.
    /// </summary>
    public TimeSpan AccessTokenLifetime { get; set; }

    /// <summary>
    /// Время жизни токена обновления аутентификации.
    /// </summary>
    public TimeSpan RefreshTokenLifetime { get; set; }

    /// <summary>
    /// Настройки логгирования запросов.
    /// </summary>
    public RequestLoggingSettings RequestLoggingSettings { get; set; }

    /// <summary>
    /// Настройки ограничения частоты запросов.
    /// </summary>
    public ThrottlingSettings ThrottlingSettings { get; set; }

    /// <summary>
    /// Включает компрессию HTTP ответов.
    /// Используйте только при отсутствии сжатия данных на сервере.
    /// </summary>
    public bool UseResponseCompression { get; set; }
}
