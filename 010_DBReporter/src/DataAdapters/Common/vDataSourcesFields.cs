/*
 * Same two strings as DataSourcesFields, but without length limits.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class vDataSourcesFields
    {
        public const string Name = "Name";
        public const string ConnectionString = "ConnectionString";
    }
}
