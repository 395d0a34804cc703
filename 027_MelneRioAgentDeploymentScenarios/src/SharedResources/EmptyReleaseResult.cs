/*
 * A release result carrying no data, returned by the updater connection factory after it disposes
 * a client.
 */
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources
{
    public class EmptyReleaseResult : IReleaseResult
    {
        public EmptyReleaseResult()
        {

        }
    }
}
