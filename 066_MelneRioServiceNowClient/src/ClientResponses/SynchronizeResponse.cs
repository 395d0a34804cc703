/*
 * Outcome of one synchronization pass, listing incidents resolved and incidents created, each tied
 * to a sub-alarm id.
 */
namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class SynchronizeResponse: ISynchronizeResponse
    {
        public ResponseState State { get; set; }

        public string ErrorMessage { get; set; }

        public IResolvedIncident[] ResolvedIncidents { get; set; }

        public ICreatedIncident[] CreatedIncidents { get; set; }
    }
}
