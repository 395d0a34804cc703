/*
 * Name strings for a license row; License's length is -1, the one negative limit here, while
 * Edition is capped at 300.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class LicenseFields
    {
        public const string ID = "ID";
        public const string License = "License";
        public const int LicenseLength = -1;
        public const string Temporary = "Temporary";
        public const string Edition = "Edition";
        public const int EditionLength = 300;
    }
}
