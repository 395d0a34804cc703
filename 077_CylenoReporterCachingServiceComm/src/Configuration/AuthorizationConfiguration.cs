using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>Конфигурация авторизации клиентов.</summary>
public class AuthorizationConfiguration
{
    /// <summary>
    /// Отпечаток сертификата для получения из системного хранилища.
    /// </summary>
    public string SecurityCertificateThumbprint { get; set; }

    /// <summary>
    /// Зарегистрированные репортеры.
    /// </summary>
    public List<RegisteredReporterConfiguration> RegisteredReporters { get; set; }
}
