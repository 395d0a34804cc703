namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for an entity type: Name and DisplayName capped at 300, Description at 4000, and
    /// Options with no limit.
    /// </summary>
    public static class ObjectEntityTypeFields
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const int NameLength = 300;
        public const string DisplayName = "DisplayName";
        public const int DisplayNameLength = 300;
        public const string Description = "Description";
        public const int DescriptionLength = 4000;
        public const string Options = "Options";
    }
}
