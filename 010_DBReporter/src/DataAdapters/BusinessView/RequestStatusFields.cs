/*
 * Two names, ID and Name, with Name capped at 100.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class RequestStatusFields
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const int NameLength = 100;
    }
}
