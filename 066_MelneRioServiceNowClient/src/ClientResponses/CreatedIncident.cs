/*
 * Pairs a triggered sub-alarm id with the created incident's id and display name.
 */
namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class CreatedIncident: ICreatedIncident
    {
        public long TriggeredSubAlarmId { get; set; }

        public string IncidentDisplayName { get; set; }

        public string IncidentId { get; set; }
    }
}
