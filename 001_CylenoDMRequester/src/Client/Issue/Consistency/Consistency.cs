/*
 * Implements the lost-request and lost-response consistency issues as thin wrappers. Each builds a
 * private Consistency issue from the request and message, then forwards Message and Resolve to it.
 * Unlike the break issues, these offer no Ignore or Accept shortcut, so callers must pass a
 * Solution to Resolve themselves.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Interaction;
using Consistency_ = Cyleno.DM.Requester.Issues.Consistency;

namespace Cyleno.DM.Requester.Client.Issue.Consistency
{
    internal class Consistency: Issue
    {
        public Consistency(IRequest request, string message): base(request, message) { }
    }
    internal class RequestLoss : Consistency_.RequestLoss
    {
        private readonly Consistency _Consistency;


        public RequestLoss(IRequest request, string message)
        {
            _Consistency = new Consistency(request, message);
        }

        public override string Message => _Consistency.Message;

        public override Task Resolve(Solution solution) => _Consistency.Resolve(solution);
    }
    internal class ResponseLoss : Consistency_.ResponseLoss
    {
        private readonly Consistency _Consistency;


        public ResponseLoss(IRequest request, string message)
        {
            _Consistency = new Consistency(request, message);
        }

        public override string Message => _Consistency.Message;

        public override Task Resolve(Solution solution) => _Consistency.Resolve(solution);
    }
}
