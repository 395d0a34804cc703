using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
    public partial class _Connection
    {
        /// <summary>
        /// Shared by every connection and incremented atomically, so ids stay unique across
        /// threads.
        /// </summary>
        private static ulong Ids_;

        /// <summary>
        /// Connections are numbered in the order they are made, from 1.
        /// </summary>
        public override ulong Id { get; } = Interlocked.Increment(ref Ids_);

        private partial class CallData
        {
            /// <summary>
            /// Invokes the method on the object at the path with the arguments set (none when none were), and
            /// raises the out-parameters object as a channel event before the outcome.
            /// </summary>
            public override Task<Apus.Outcome> Execute(TaskScheduler scheduler, CancellationToken cancellation) =>
                Task.Factory.StartNew<Apus.Outcome>(() =>
                {
                    // Every exception becomes an outcome, so the task does not fault. Only a token
                    // cancelled before the work starts makes StartNew return a cancelled task
                    // instead.
                    try
                    {
                        using var target = new ManagementObject(Connection_.Scope_, Path_, null);
                        // Parameters are fetched only when arguments were set; otherwise the
                        // method is invoked with null input.
                        using var input = Arguments_ is null ? null : target.GetMethodParameters(Method_);
                        if (input is not null)
                        {
                            foreach (var (name, value) in Arguments_)
                                input[name] = value;
                        }

                        // Explicit options are used whole. Otherwise the call's context and
                        // timeout apply, each falling back to the connection's own.
                        var options = Options_ ?? new InvokeMethodOptions { Context = Context_ ?? Connection_.Context_, Timeout = Timeout_ ?? Connection_.Timeout_ };
                        using var output = target.InvokeMethod(Method_, input, options);
                        // Cancellation is only seen after the invoke returns. A call already in
                        // progress runs to its end, and a cancelled call raises no event.
                        cancellation.ThrowIfCancellationRequested();
                        if (output is not null)
                            Connection_.RaiseChannelEvent(new ChannelEvent(output));

                        return new Outcome(OutcomeKind.Success, null);
                    }
                    catch (OperationCanceledException exception)
                    {
                        return new Local.Outcome(OutcomeKind.Cancel, exception);
                    }
                    catch (ManagementException exception)
                    {
                        return new Outcome(OutcomeKind.Fail, exception);
                    }
                    catch (Exception exception)
                    {
                        return new Local.Outcome(OutcomeKind.Fail, exception);
                    }
                }, cancellation, TaskCreationOptions.None, scheduler);
        }
    }
}
