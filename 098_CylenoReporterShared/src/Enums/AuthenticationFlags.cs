using System;

namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Login methods the web UI may offer; the configuration combines one bit per enabled method.
    /// </summary>
    [Flags]
    public enum AuthenticationFlags
    {
        NoneAuthentication = 0,
        PasswordAuthentication = 1,
        WindowsAuthentication = 2,
        CertificateAuthentication = 4,
    }
}
