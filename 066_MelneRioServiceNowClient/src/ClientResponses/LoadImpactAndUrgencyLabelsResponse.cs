/*
 * Carries a load outcome as State and ErrorMessage, plus separate label arrays for impact and
 * urgency levels.
 */
namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class LoadImpactAndUrgencyLabelsResponse : ILoadImpactAndUrgencyLabelsResponse
    {
        public ResponseState State { get; set; }

        public string ErrorMessage { get; set; }

        public IImpactOrUrgencyLabel[] ImpactLabels { get; set; }

        public IImpactOrUrgencyLabel[] UrgencyLabels { get; set; }
    }
}
