/*
 * Name strings for calendar periods: start and end, year, month, week, weekday, day and hour
 * parts, two running numbers and processed flags; none have length limits.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class CalendarFields
    {
        /// <summary>
        /// Written Id, not ID as in the BusinessView and Common sets; the two strings differ under
        /// an ordinal comparison.
        /// </summary>
        public const string Id = "Id";
        public const string PeriodStart = "PeriodStart";
        public const string PeriodEnd = "PeriodEnd";
        public const string Year = "Year";
        public const string Month = "Month";
        public const string Week = "Week";
        public const string WeekDay = "WeekDay";
        public const string Day = "Day";
        public const string Hour = "Hour";
        public const string DayNo = "DayNo";
        public const string WeekNo = "WeekNo";
        /// <summary>
        /// Five processed names: one for the row itself and one each for day, week, month and year.
        /// </summary>
        public const string IsProcessed = "IsProcessed";
        public const string IsProcessedDay = "IsProcessedDay";
        public const string IsProcessedWeek = "IsProcessedWeek";
        public const string IsProcessedMonth = "IsProcessedMonth";
        public const string IsProcessedYear = "IsProcessedYear";
    }
}
