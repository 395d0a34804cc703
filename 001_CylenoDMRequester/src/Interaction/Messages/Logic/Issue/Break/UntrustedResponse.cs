/*
 * Models an untrusted-response break issue that converts into a transport question holding the
 * issue text, and lets one solution be awaited and later supplied.
 */
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break
{
    using Exchange;
    using Transport;

    internal class UntrustedResponse : Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break.Break
    {
        public UntrustedResponse(string message = null) : base(message)
        {

        }

        public override global::Cyleno.DM.Requester.Interaction.Message Convert()
        {
            return new Message()
            {
                Question = true,
                Block = new Block()
                {
                    Issue = new Transport.Issue.Issue()
                    {
                        Message = _Message,
                        Break = new Transport.Issue.Break.Break()
                        {
                            UntrustedResponse = new Transport.Issue.Break.UntrustedResponse()
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Every call to Solution() gets the same task, which completes only when Resolve provides
        /// a value.
        /// </summary>
        readonly TaskCompletionSource<global::Cyleno.DM.Requester.Solution> _Solution = new TaskCompletionSource<global::Cyleno.DM.Requester.Solution>();
        public override Task<global::Cyleno.DM.Requester.Solution> Solution()
        {
            return _Solution.Task;
        }

        public override Task Resolve(global::Cyleno.DM.Requester.Solution solution)
        {
            // A second Resolve makes SetResult throw InvalidOperationException, so only the first
            // solution is kept.
            _Solution.SetResult(solution);
            return Task.CompletedTask;
        }
    }
}
