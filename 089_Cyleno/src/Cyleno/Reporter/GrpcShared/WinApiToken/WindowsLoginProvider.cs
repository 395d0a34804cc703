using System;
using System.Security.Principal;
using Serilog;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.GrpcShared.WinApiToken
{
    /// <summary>
    /// Maps an already authenticated Windows account to a reporter login: a member of the
    /// "Cyleno ONE Administrators" group gets the Administrator role, any other account Unknown
    /// (not authorized). Group membership can only be read on Windows.
    /// </summary>
    public class WindowsLoginProvider
    {
        private const string AdministratorsGroup = "Cyleno ONE Administrators";
        private readonly ILogger _log;

        public WindowsLoginProvider(ILogger log)
        {
            _log = log;
        }

        public LoginIdentity Login(WindowsIdentity identity, bool limitedDomainAccess, bool needSync)
        {
            var login = new LoginIdentity
            {
                Login = new LoginParsed(identity.Name, false),
                Sid = SidOf(identity),
                IsAuthenticated = identity.IsAuthenticated,
                NeedSync = needSync,
                Role = AccessTokenRole.Unknown
            };

            if (login.IsAuthenticated && IsWindows && new WindowsPrincipal(identity).IsInRole(AdministratorsGroup))
            {
                login.Role = AccessTokenRole.Administrator;
            }

            login.IsAuthorized = login.Role != AccessTokenRole.Unknown;
            _log.Info($"Windows login: {login}");
            return login;
        }

#if NET48
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Windows' own SID; under Mono elsewhere (no SIDs, its token is the Unix uid) the one that Unix
        /// users are given in Windows networks, S-1-22-1-uid.
        /// </summary>
        private static string SidOf(WindowsIdentity identity) => IsWindows ? identity.User?.Value : $"S-1-22-1-{identity.Token}";
#else
        private static bool IsWindows => OperatingSystem.IsWindows();

        private static string SidOf(WindowsIdentity identity) => identity.User?.Value;
#endif
    }
}
