/*
 * Name strings for a currency record, with ISO_Code capped at 10 and Currency at 100; ID and
 * Prevalence carry no limit.
 */
namespace DBReporter.DataAdapters.Common
{
    public static class CurrencyFields
    {
        public const string ID = "ID";
        public const string ISO_Code = "ISO_Code";
        public const int ISO_CodeLength = 10;
        public const string Currency = "Currency";
        public const int CurrencyLength = 100;
        public const string Prevalence = "Prevalence";
    }
}
