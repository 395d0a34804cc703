/*
 * Per-user profile settings: a shown flag, starred dashboard ids and a time zone id.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class UserProfileProperties
    {
        public bool WhatsNewShown { get; set; }

        public List<int> DashboardsStarred { get; set; }

        public string TimeZoneId { get; set; }
    }
}
