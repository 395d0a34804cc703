using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

/// <summary>
/// Результат авторизации.
/// </summary>
public class AuthorizationResult
{
    /// <summary>
    /// Both values are stored as given, and nothing ties ReporterUid to Authorized being true.
    /// </summary>
    public AuthorizationResult(bool authorized, Guid reporterUid)
    {
        Authorized = authorized;
        ReporterUid = reporterUid;
    }

    /// <summary>
    /// Признак авторизованности.
    /// </summary>
    public bool Authorized { get; }

    /// <summary>
    /// Уникальный идентификатор репортера.
    /// </summary>
    public Guid ReporterUid { get; }
}
