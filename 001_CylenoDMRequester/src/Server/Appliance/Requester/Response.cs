/*
 * Streams blocks from a subclass-supplied source through a background task into a queue, and turns
 * every exception into an issue item that is yielded and then resolved. The nested enumerator's
 * constructor starts that task at once, and the task walks Step and enqueues what it yields. Step
 * calls Loop to open the source. When opening or advancing throws, Step yields an issue, waits for
 * its solution, and either ends or calls Loop again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Block = Cyleno.DM.Requester.Block;
using MessagePart = Cyleno.DM.Requester.Server.Appliance.MessagePart;

namespace Cyleno.DM.Requester.Server.Appliance.Requester
{
    abstract internal class Response
        : Cyleno.DM.Requester.Server.Response
    {
        protected Response(Enumerator enumerator)
        {
            this.Result = enumerator;
        }

        internal override IAsyncEnumerator<Block> Result { get; }
        protected abstract class Enumerator
            : Cyleno.DM.Requester.Server.Response.Enumerator
        {
            readonly Task _Loop;
            /// <summary>
            /// Issues travel in the same sequence as blocks, so each failure is enqueued before its
            /// solution is awaited.
            /// </summary>
            async IAsyncEnumerable<Block> Step(MessagePart query, [System.Runtime.CompilerServices.EnumeratorCancellation] System.Threading.CancellationToken cancellation)
            {
                IAsyncEnumerator<Block> stream;
                global::Cyleno.DM.Requester.Issue? issue = null;

                // Opening repeats until Loop and GetAsyncEnumerator return without throwing; any
                // solution other than Abort, including unlisted values, means another try.
                do
                {
                    try
                    {
                        stream = Loop(query, cancellation).GetAsyncEnumerator(cancellation);
                        break;
                    }
                    catch (Exception ex)
                    {
                        issue = new UndefinedIssue(ex);
                    }

                    yield return issue;

                    // Result blocks the background thread until the issue's solution is known.
                    var solution = issue.Solution().Result;

                    switch (solution)
                    {
                        case Solutions.Abort:
                            yield break;
                        case Solutions.Retry:
                        default:
                            break;
                    }
                }
                while (true);

                Block? block = null;

                do
                {
                    block = null;
                    issue = null;

                    try
                    {
                        // A normal end of the source is the only exit besides Abort after an
                        // issue.
                        if (await stream.MoveNextAsync())
                            block = stream.Current;
                        else
                            yield break;
                    }
                    catch (Exception ex)
                    {
                        issue = new UndefinedIssue(ex);
                    }

                    if (issue != null)
                    {
                        yield return issue;

                        var solution = issue.Solution().Result;

                        switch (solution)
                        {
                            case Solutions.Abort:
                                yield break;
                            case Solutions.Retry:
                            default:
                                break;
                        }

                        // A retry starts the stream again on a new enumerator, since one that has
                        // thrown only reports its end.
                        stream = Loop(query, cancellation).GetAsyncEnumerator(cancellation);
                        continue;
                    }

                    if (block != null)
                        yield return block;
                }
                while (true);
            }

            /// <summary>
            /// Step calls this again on every retry for the same query, and each call's enumerator
            /// is read from its first block.
            /// </summary>
            protected abstract IAsyncEnumerable<Block> Loop(MessagePart query, System.Threading.CancellationToken cancellation);

            public Enumerator(MessagePart query, System.Threading.CancellationToken cancellation) : base(cancellation)
            {
                // The task is started with the default token, so the cancellation token only
                // reaches Step and Loop.
                _Loop = Task.Run(async () =>
                {
                    await foreach (var i in Step(query, cancellation))
                        _Queue.Enqueue(i);

                    // The argument-less Enqueue follows the last item, whether the source ended
                    // normally or an issue was aborted.
                    _Queue.Enqueue();
                }, default);
            }

            /// <summary>
            /// Completes at once without awaiting or stopping _Loop, so the background task may
            /// keep filling the queue after disposal.
            /// </summary>
            public override ValueTask DisposeAsync()
            {
                return ValueTask.CompletedTask;
            }
        }
    }
}
