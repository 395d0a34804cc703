/*
 * Name strings for a user or role record; Name and Domain are capped at 170, DisplayName and SID
 * at 500, Email at 256, while ID, Deleted and IsRole have none.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class UserFields
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const int NameLength = 170;
        public const string Domain = "Domain";
        public const int DomainLength = 170;
        public const string Deleted = "Deleted";
        public const string DisplayName = "DisplayName";
        public const int DisplayNameLength = 500;
        public const string SID = "SID";
        public const int SIDLength = 500;
        public const string IsRole = "IsRole";
        public const string Email = "Email";
        public const int EmailLength = 256;
    }
}
