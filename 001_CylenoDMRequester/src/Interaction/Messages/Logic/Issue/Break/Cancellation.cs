/*
 * Represents a cancellation break issue, converting it into a transport question message and
 * handing out its answer through a task that Resolve completes.
 */
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break
{
    internal class Cancellation : global::Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break.Break
    {

        /// <summary>
        /// The one completion source linking Solution and Resolve; it completes once, so a second
        /// Resolve throws InvalidOperationException.
        /// </summary>
        readonly TaskCompletionSource<global::Cyleno.DM.Requester.Solution> _Solution = new();

        public Cancellation(string message = null) : base(message)
        {
        }

        public override global::Cyleno.DM.Requester.Interaction.Message Convert()
        {
            return new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Message
            {
                Question = true, Block = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Block
                {
                    Issue = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Issue
                    {
                        // _Message is set by the base constructor and is null when no message was
                        // passed.
                        Message = _Message, Break = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Break.Break
                        {
                            Cancellation = new global::Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Break.Cancellation()
                        }
                    }
                }
            };
        }

        public override Task<global::Cyleno.DM.Requester.Solution> Solution()
        {
            // Every caller gets the same task, so all awaiters see the one resolved solution.
            return _Solution.Task;
        }

        public override Task Resolve(global::Cyleno.DM.Requester.Solution solution)
        {
            // Without RunContinuationsAsynchronously, awaiting continuations may run synchronously
            // on the resolving thread before this returns.
            _Solution.SetResult(solution);
            return Task.CompletedTask;
        }

    }
}
