using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация зарегистрированного репортера.
/// </summary>
public class RegisteredReporterConfiguration
{
    /// <summary>
    /// Уникальный идентификатор репортера.
    /// </summary>
    public Guid ReporterUid { get; set; }

    /// <summary>
    /// Идентификатор приложения.
    /// </summary>
    public string CrAppId { get; set; }

    /// <summary>
    /// Открытый ключ.
    /// </summary>
    public string PublicKey { get; set; }

    /// <summary>
    /// Закрытый ключ.
    /// </summary>
    public string PrivateKey { get; set; }

    /// <summary>
    /// Адрес репортера.
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// Отпечаток сертификата.
    /// </summary>
    public string CertificateThumbprint { get; set; }

    /// <summary>
    /// Закрытый ключ отложенного подключения.
    /// </summary>
    public string DelayedConnectionPrivateKey { get; set; }
}
