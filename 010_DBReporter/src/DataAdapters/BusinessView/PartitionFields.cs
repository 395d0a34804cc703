/*
 * Name strings for a partition, with three text limits: Name at 100, DefaultAttributeName at 100
 * and AttributeName at 255.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PartitionFields
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const int NameLength = 100;
        public const string DefaultAttributeName = "DefaultAttributeName";
        public const int DefaultAttributeNameLength = 100;
        public const string AttributeName = "AttributeName";
        public const int AttributeNameLength = 255;
        public const string Deleted = "Deleted";
        /// <summary>
        /// ObjectType, ShowDashboardUncategorized and GroupType carry no length constant.
        /// </summary>
        public const string ObjectType = "ObjectType";
        public const string ShowDashboardUncategorized = "ShowDashboardUncategorized";
        public const string GroupType = "GroupType";

    }
}
