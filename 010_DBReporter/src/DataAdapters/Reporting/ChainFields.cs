/*
 * Three names, ChainId, EntityTypeId and EntityParentTypeId, none with a length limit.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class ChainFields
    {
        public const string ChainId = "ChainId";
        public const string EntityTypeId = "EntityTypeId";
        public const string EntityParentTypeId = "EntityParentTypeId";
    }
}
