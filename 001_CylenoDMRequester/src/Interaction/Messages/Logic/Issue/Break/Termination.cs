/*
 * Models a termination break issue that converts into a transport question holding the issue text,
 * and lets a solution be awaited now and supplied later.
 */
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break
{
    using Exchange;
    using Transport;

    internal class Termination : Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break.Break
    {
        public Termination(string message = null) : base(message)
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
                            Termination = new Transport.Issue.Break.Termination()
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Solution() returns this same task each time, and it stays pending until Resolve runs.
        /// </summary>
        readonly TaskCompletionSource<global::Cyleno.DM.Requester.Solution> _Solution = new TaskCompletionSource<global::Cyleno.DM.Requester.Solution>();

        public override Task<global::Cyleno.DM.Requester.Solution> Solution()
        {
            return _Solution.Task;
        }

        public override Task Resolve(global::Cyleno.DM.Requester.Solution solution)
        {
            // SetResult throws InvalidOperationException on a second call, so a termination can be
            // resolved only once.
            _Solution.SetResult(solution);
            return Task.CompletedTask;
        }
    }
}
