/*
 * Holds validation patterns for host names, addresses, files, accounts and e-mail lists, and most
 * Is... checks are thin calls into MatchRegex with one of them. Every pattern served through a
 * property carries ^ and $, so the whole input must fit. Qualified4Octets has no anchors, so
 * IsValidDDIpv4 adds them.
 */
using System;
using System.Text.RegularExpressions;

namespace Utilities
{
    public static class RegexHelper
    {
        #region Regular expressions

        private const string LINE_START = @"^";
        private const string LINE_END = @"$";

        /// <summary>
        /// The first character may not be a dot, slash, backslash, colon, wildcard, quote, angle
        /// bracket or pipe, and up to 47 more may follow with dots allowed, so 1 to 48 characters;
        /// FILE allows 1 to 256.
        /// </summary>
        private const string FILE_SHORT = @"^[^\\./:*?""<>|]{1}[^\\/:*?""<>|]{0,47}$";

        private const string FILE = @"^[^\\./:*?""<>|]{1}[^\\/:*?""<>|]{0,255}$";

        private const string IP_OR_MASK = @"^(\d{1,3}\.){3}\d{1,3}$";

        /// <summary>
        /// Hex pairs after the fixed prefix are lowercase only, and the lazy ?? makes the whole
        /// group optional, so an empty string also matches.
        /// </summary>
        private const string EVTETO_MAC = @"^(00:(50:56|0C:29):((\d|[a-f]){2}:){2}(\d|[a-f]){2})??$";

        /// <summary>
        /// Uppercase fails because no IgnoreCase option is passed; only later characters may be a
        /// space, dot, underscore or hyphen.
        /// </summary>
        private const string INT_NAME = @"^[a-zà-ÿ0-9][a-zà-ÿ0-9 ._-]*$";

        private const string HOSTNAME = @"[A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}";

        /// <summary>
        /// One label of 1 to 64 characters with no dots: web-01 matches, -web and a.b fail.
        /// </summary>
        private const string HOSTNAME_LINE = @"^[A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}$";

        private const string FQDN = @"(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}))";

        private const string HOSTNAME_OR_FQDN = @"(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63})|((([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}))))";

        /// <summary>
        /// At least one dotted label must precede the last, so host fails, host.example matches and
        /// a trailing dot fails.
        /// </summary>
        private const string FQDN_LINE = @"^(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}))$";

        private const string QUALIFIED_4_OCTETS = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";

        private const string EMAIL_USERNAME = @"([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+]+)*))";

        /// <summary>
        /// Letters first, then word characters, dots or hyphens, and one optional trailing dollar
        /// sign: svc$ matches, 1svc fails.
        /// </summary>
        private const string USERNAME = @"^[A-Za-z]+[\w\.-]*\$?$";

        private const string PASSWORD = @"^[A-Za-z~@\$\^\-_=\\\./\{\}\[\]\d]+$";

        private const string EMAIL = @"(([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+]+)*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63})))";

        private const string EMAILS = @"((([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+]+)*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63})))(\s*[,;]{1}\s*(([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+]+)*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}))))*)";

        private const string EMAIL_LINE = @"^(([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+])*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63})))$";

        private const string EMAILS_LINE = @"^((([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+])*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63})))(\s*[,;]{1}\s*(([A-Za-z0-9\+](([_\.\-]?[a-zA-Z0-9&\+])*))@(([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}\.)+([A-Za-z0-9]{1}[A-Za-z0-9\-]{0,63}))))*)$";

        /// <summary>
        /// Hyphen-joined alphanumeric runs, then space-led words or trailing hyphens only: VM-Net
        /// 10 matches, a leading space fails.
        /// </summary>
        private const string PORTGROUP_NAME = @"^[A-Za-z0-9]+(\-+[A-Za-z0-9]+)*((\s[A-Za-z0-9\-]+)+|\-*)$";

        private const string SITE = @"^(http|https):\/\/[\w.-]+(:[0-9]+)?\/?$";

        #endregion Regular expressions

        #region Regex tag expression

        /// <summary>
        /// Capture Qualified 4 octets string value.
        /// </summary>
        public static string Qualified4Octets
        {
            get { return QUALIFIED_4_OCTETS; }
        }

        /// <summary>
        /// Capture Ip or mask string value.
        /// </summary>
        public static string IpOrMask
        {
            get { return IP_OR_MASK; }
        }

        /// <summary>
        /// Capture evteto mac.
        /// </summary>
        public static string EvteToMac
        {
            get { return EVTETO_MAC; }
        }

        /// <summary>
        /// Capture hostname.
        /// </summary>
        public static string Hostname
        {
            get { return HOSTNAME_LINE; }
        }

        /// <summary>
        /// Capture Fqdn string value.
        /// </summary>
        public static string Fqdn
        {
            get { return FQDN_LINE; }
        }

        /// <summary>
        /// Capture name string value.
        /// </summary>
        public static string Name
        {
            get { return INT_NAME; }
        }

        /// <summary>
        /// Capture PortgroupName string value.
        /// </summary>
        public static string PortgroupName
        {
            get { return PORTGROUP_NAME; }
        }

        /// <summary>
        /// Get shortFilename.
        /// </summary>
        public static string FileShort
        {
            get { return FILE_SHORT; }
        }

        /// <summary>
        /// Get FileName.
        /// </summary>
        public static string File
        {
            get { return FILE; }
        }

        public static string UserName
        {
            get { return USERNAME; }
        }

        /// <summary>
        /// Currently is't not used.
        /// </summary>
        public static string PassWord
        {
            get { return PASSWORD; }
        }

        /// <summary>
        /// capture single email.
        /// </summary>
        public static string EMail
        {
            get { return EMAIL_LINE; }
        }

        /// <summary>
        /// captures several emails.
        /// </summary>
        public static string EMails
        {
            get { return EMAILS_LINE; }
        }

        public static string WebSite
        {
            get { return SITE; }
        }

        #endregion Regex tag expression

        /// <summary>
        /// A null str throws before matching, and a null regex makes the Regex constructor throw;
        /// the pattern is compiled anew on each call, and Match searches anywhere, so an unanchored
        /// pattern accepts text inside longer input.
        /// </summary>
        public static bool MatchRegex(string regex, string str)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str");
            }

            Regex myRegex = new Regex(regex, RegexOptions.None);

            Match m = myRegex.Match(str);

            return m.Success;
        }

        //Restrict the Ip address to this Regex if user specify 
        //"4 digits make sure there are three dots (".") in it.
        //Each dot have dynamic length which have min & max limit..
        public static bool IsIpOrMask(string ipMask)
        {
            return MatchRegex(IpOrMask, ipMask);
        }

        public static bool IsValidDDIpv4(string str)
        {
            return MatchRegex(LINE_START + Qualified4Octets + LINE_END, str);
        }

        public static bool IsEvteToMAC(string mac)
        {
            return MatchRegex(EvteToMac, mac);
        }

        //STARTS WITH CHARACTER SHOULD CONTAIN THE Max Length as 63 
        public static bool IsHostName(string hostName)
        {
            return MatchRegex(Hostname, hostName);
        }

        public static bool IsFQDN(string hostName)
        {
            return MatchRegex(Fqdn, hostName);
        }

        public static bool IsFileShort(string fileName)
        {
            return MatchRegex(FileShort, fileName);
        }

        public static bool IsFile(string fileName)
        {
            return MatchRegex(File, fileName);
        }

        /// <summary>
        /// Starts with alphabet only allowed and . _ , alphanumber length is not restricted.
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static bool IsUserName(string userName)
        {
            return MatchRegex(UserName, userName);
        }

        public static bool IsPassword(string passWord)
        {
            return true;
        }

        /// <summary>
        /// Will currently patterened this function 
        /// for intenal URl shortpath & FQDNString
        /// </summary>
        public static bool IsWebSite(string url)
        {
            return MatchRegex(WebSite, url);
        }

        public static bool IsPortgroupName(string pgname)
        {
            return MatchRegex(PortgroupName, pgname);
        }

        public static bool IsEmail(string email)
        {
            return MatchRegex(EMail, email);
        }

        public static bool IsEmails(string email)
        {
            return MatchRegex(EMails, email);
        }
    }
}
