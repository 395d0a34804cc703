using System;

namespace MelneRio.Enums
{
    /// <summary>
    /// Flags of the web API's cookies (registry value WebServerCookieFlags), with the bits of
    /// MelneRio.Proto.ReporterWebApiCookieFlags: SameSite None, SameSite Lax, no HttpOnly, no
    /// Secure, and the notifications cookie on the root path.
    /// </summary>
    [Flags]
    public enum ReporterWebApiCookieFlags
    {
        None = 0,
        ThirdLvlCookies = 1,
        SecondLvlCookies = 2,
        Script = 4,
        Http = 8,
        NotificationsCookieRoot = 16,
    }
}
