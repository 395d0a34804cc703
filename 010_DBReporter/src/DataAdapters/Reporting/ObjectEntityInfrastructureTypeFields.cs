/*
 * Id, Name and Options names, with Name capped at 300 and Options given no limit.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class ObjectEntityInfrastructureTypeFields
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const int NameLength = 300;
        public const string Options = "Options";
    }
}
