/*
 * Carries one optional date, FromDate, which callers may leave null.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class MelneRioLogsRequest
    {
        public DateTime? FromDate { get; set; }
    }
}
