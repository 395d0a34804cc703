/*
 * Collects a login's parsed name, optional Reporter user id, SID, role, authentication and
 * authorization flags, any authentication error and a sync flag.
 */
using System;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public class LoginIdentity
    {
        public int? ReporterUserId { get; set; }

        public LoginParsed Login { get; set; }

        public string Sid { get; set; }

        public AccessTokenRole Role { get; set; }

        public bool IsAuthenticated { get; set; }

        public bool IsAuthorized { get; set; }

        public Exception AuthenticationError { get; set; }

        public bool NeedSync { get; set; }

        public override string ToString()
        {
            return $@"""{Login}"", Id:{ReporterUserId?.ToString() ?? "None"}, Role:{Role}, SID:""{Sid}""" +
                   $@" {(IsAuthenticated ? "Authenticated" : "")} {(IsAuthorized ? "Authorized" : "")} {AuthenticationError?.Message}";
        }

    }
}
