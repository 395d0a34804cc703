/*
 * Name strings for mail settings, with limits on four text values: Host 255, Login 255, Password
 * 300 and From 500; Port, Timeout, UseSSL and UseCredentials have none.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class EMailSettingFields
    {
        public const string Host = "Host";
        public const int HostLength = 255;
        public const string Port = "Port";
        public const string Login = "Login";
        public const int LoginLength = 255;
        public const string Password = "Password";
        public const int PasswordLength = 300;
        public const string Timeout = "Timeout";
        public const string From = "From";
        public const int FromLength = 500;
        public const string UseSSL = "UseSSL";
        public const string UseCredentials = "UseCredentials";
    }
}
