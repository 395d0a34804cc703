/*
 * Holds three format strings: one for dates, one for times and one for combined date-times.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class AppInfoFormats
    {
        public string Date { get; set; }

        public string Time { get; set; }

        public string DateTime { get; set; }
    }
}
