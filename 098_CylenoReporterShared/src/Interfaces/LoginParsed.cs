using System.Text.RegularExpressions;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public class LoginParsed 
    {
        /// <summary>
        /// The pattern is unanchored and made of optional groups; a space inside the login is kept
        /// unless it comes before a parenthesised UPN.
        /// </summary>
        private static readonly Regex ParsingRegex = new Regex(
            @"\s*(((?<domain>[^\s\\@]*))?\\(?<login>(?:[^\s\\@]|\s(?!\s*[(][^\\@(]+@))*[^\s\\@])\s*)?([(]?(?<upn>[^\\@(]+@[^\s\\@)]+)[)]?)?\s*",
            RegexOptions.CultureInvariant);

        public string SanLogin { get; }

        public string SanDomain { get; }

        public string UpnUsername { get; }

        public bool HaveSan => !string.IsNullOrEmpty(SanLogin);

        public bool HaveUpn => !string.IsNullOrEmpty(UpnUsername);

        public LoginParsed(string username, bool validate)
        {
            var match = ParsingRegex.Match(username ?? string.Empty);

            if (!match.Success)
            {
                return;
            }

            SanLogin = match.Groups["login"].Value.EmptyToNull(false);
            SanDomain = match.Groups["domain"].Value;
            UpnUsername = match.Groups["upn"].Value.EmptyToNull(false);

            // A domain is never kept without a login.
            if (SanLogin == null)
            {
                SanDomain = null;
            }

            // When neither part was captured, as for "admin", a validating call throws, and
            // otherwise the raw input becomes SanLogin with an empty domain.
            if (SanLogin == null && UpnUsername == null)
            {
                if (validate)
                {
                    throw new BadRequestException("Please specify credentials in the DOMAIN\\UserName or UserName@UPNSuffix format");
                }
                else
                {
                    SanLogin = username;
                    SanDomain = string.Empty;
                }
            }
        }

        public LoginParsed(string login, string domain, string upn)
        {
            SanLogin = login;
            SanDomain = domain;
            UpnUsername = upn;
        }

        /// <summary>
        /// Gives "DOMAIN\login" when a login exists, otherwise the UPN, and "" for null; unlike
        /// ToString, it drops the UPN when both parts exist.
        /// </summary>
        public static implicit operator string(LoginParsed v) => string.IsNullOrEmpty(v?.SanLogin) ? v?.UpnUsername ?? "" : v.SanDomain + '\\' + v.SanLogin;

        public override string ToString()
        {
            return string.IsNullOrEmpty(SanLogin) ? string.IsNullOrEmpty(UpnUsername) ? "" : UpnUsername :
                !string.IsNullOrEmpty(UpnUsername) ? $@"{SanDomain}\{SanLogin} ({UpnUsername})" : $@"{SanDomain}\{SanLogin}";
        }
    }
}
