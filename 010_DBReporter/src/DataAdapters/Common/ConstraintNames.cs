/*
 * Holds three constraint names as read-only strings, each equal to its own field name.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class ConstraintNames
    {
        public static readonly string PK_License = "PK_License";
        public static readonly string PK_User = "PK_User";
        public static readonly string UniqueKey_User = "UniqueKey_User";
    }
}
