namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Holds every name in ObjectEntityPropertyValueFields with identical values, plus IntValue and
    /// DateTimeValue; Value and OldValue both have length -1.
    /// </summary>
    public static class ObjectEntityPropertyValueCurrentFields
    {
        public const string Id = "Id";
        public const string CollectorId = "CollectorId";
        public const string EntityId = "EntityId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityPropertyValueHash = "EntityPropertyValueHash";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string IsDeleted = "IsDeleted";
        public const string Value = "Value";
        public const int ValueLength = -1;
        public const string OldValue = "OldValue";
        public const int OldValueLength = -1;
        /// <summary>
        /// These two extra names exist only in this set, not in ObjectEntityPropertyValueFields.
        /// </summary>
        public const string IntValue = "IntValue";
        public const string DateTimeValue = "DateTimeValue";
    }
}
