using System;

namespace MelneRio.Enums
{
    /// <summary>
    /// Options of an access token, stored as an int in the token table. The bits up to 4096 are
    /// those of the monitor's gRPC contract (MelneRio.Proto.AccessTokenFlags); the further bits are
    /// the options the token provider and its callers set. IsDisabled is the Disabled bit under the
    /// name the token manager uses.
    /// </summary>
    [Flags]
    public enum AccessTokenFlags
    {
        None = 0,
        Persistent = 2,
        RefreshOnce = 4,
        AcceptWindowsAuthOnly = 8,
        ReportView = 16,
        AcceptServiceUser = 32,
        Disabled = 64,
        IsDisabled = Disabled,
        InteractiveUserLogonWithCreds = 128,
        InteractiveUserLogonWithWinauth = 256,
        InteractiveUserLogonWithCert = 512,
        NoRefreshToken = 1024,
        AcceptRawGuidRefreshToken = 2048,
        ReportsScheduling = 4096,
        DirectLink = 1 << 13,
        PlainTextRefreshToken = 1 << 14,
        SingleAccessToken = 1 << 15,
        Interactive = 1 << 16,
        Local = 1 << 17,
        Windows = 1 << 18,
        Cookie = 1 << 19,
        WebApi = 1 << 20,
        Restricted = 1 << 21,
        PortalRestricted = 1 << 22,
        Machine = 1 << 23,
        NotificationsOpenSession = 1 << 24,
        SkipScheduleProcessAccessCheck = 1 << 25,
        SkipJobProcessAccessCheck = 1 << 26,

        /// <summary>Another spelling of DirectLink (096's dashboard links).</summary>
        IsPublicLink = DirectLink,
    }
}
