using System;

namespace MelneRio.Enums
{
    /// <summary>
    /// Options of a mail server, stored as an int (default 0); the values are those of the
    /// monitor's gRPC contract (MelneRio.Proto EmailServerFlags).
    /// </summary>
    [Flags]
    public enum EmailServerFlags
    {
        None = 0,
        AutoAcceptCertificateOnce = 1
    }
}
