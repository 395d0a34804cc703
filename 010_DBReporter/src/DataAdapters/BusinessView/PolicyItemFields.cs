/*
 * Name strings for a policy item; NameTemplate's length is -1, so a plain length comparison
 * against it is false for any string.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PolicyItemFields
    {
        public const string ID = "ID";
        public const string Policy = "Policy";
        public const string NameTemplate = "NameTemplate";
        public const int NameTemplateLength = -1;
        public const string Object = "Object";
        public const string Deleted = "Deleted";
        public const string MatchType = "MatchType";
    }
}
