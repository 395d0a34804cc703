/*
 * One selectable impact or urgency level: numeric key plus display name.
 */
namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class ImpactOrUrgencyLabel: IImpactOrUrgencyLabel
    {
        public int Key { get; set; }

        public string Name { get; set; }
    }
}
