/*
 * Name capped at 512 and ConnectionString at 1024; vDataSourcesFields repeats both strings without
 * limits.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class DataSourcesFields
    {
        public const string Name = "Name";
        public const int NameLength = 512;
        public const string ConnectionString = "ConnectionString";
        public const int ConnectionStringLength = 1024;
    }
}
