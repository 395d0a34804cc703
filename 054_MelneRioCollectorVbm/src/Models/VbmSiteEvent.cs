using Newtonsoft.Json.Linq;

namespace MelneRio.Collector.Vbm.Models;

/// <summary>
/// A queued event about a site (created or changed): the organization, the site and when it happened.
/// </summary>
public class VbmSiteEvent
{
    public Guid? OrganizationId { get; set; }
    public string? SiteId { get; set; }
    public DateTimeOffset? Time { get; set; }

    internal static T FromEvent<T>(DbEvent dbEvent) where T : VbmSiteEvent, new()
    {
        var payload = JObject.Parse(dbEvent.Payload);
        return new T
        {
            OrganizationId = (Guid?)payload["organizationId"],
            SiteId = (string?)payload["objectId"],
            Time = (DateTimeOffset?)payload["startDate"],
        };
    }
}
