/*
 * Defines the appliance named Requester, which carries a single target whose connections hand
 * every query to the requester's inventory. The appliance builds that target with the same
 * requester and logger factory it receives. Each Connect call yields one connection that forwards
 * Send to Inventory.Execute and has nothing to release on disposal.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.DM.Requester.Server.Appliance;
using Cyleno.DM.Requester.Viscera.Diagnostics;

namespace Cyleno.DM.Requester.Server.Appliance.Requester;

using Microsoft.Extensions.Logging;

class Appliance : global::Cyleno.DM.Requester.Server.Appliance.Appliance
{
    const string _Name = "Requester";
    readonly ILogger _Logger;
    
    class Target :
        global::Cyleno.DM.Requester.Server.Appliance.Appliance.Protected.Target
    {
        sealed class Connection(IRequester requester) : global::Cyleno.DM.Requester.Server.Appliance.Connection(requester)
        {
            public override Task<global::Cyleno.DM.Requester.Server.Response> Send(MessagePart query, CancellationToken cancellation) =>
                _Requester.Inventory.Execute(query, cancellation);

            public override ValueTask DisposeAsync() => ValueTask.CompletedTask;
        }

        /// <summary>
        /// Both constructors pass the name Requester to the base; they differ only in taking a
        /// factory or a ready logger.
        /// </summary>
        public Target(IRequester requester, ILoggerFactory factory) :
            base(nameof(Requester), requester, factory)
        {
            using (StopwatchExtension.MeasureScope(Stopwatch.StartNew(),
                span => _Logger.LogInformation("Target '{Name}' has been created in {Milliseconds} ms", 
                    Name, span.Milliseconds))) { }
        }

        public Target(IRequester requester, ILogger logger) :
            base(nameof(Requester), requester, logger)
        {
            using (StopwatchExtension.MeasureScope(Stopwatch.StartNew(),
                span => _Logger.LogInformation("Target '{Name}' has been created in {Milliseconds} ms", 
                    Name, span.Milliseconds))) { }
        }

        /// <summary>
        /// Ignores target, control and cancellation and yields exactly one connection over this
        /// target's requester; the awaited completed task does no work.
        /// </summary>
        public override async IAsyncEnumerable<object> Connect(Cyleno.DM.Requester.Target.Target target, bool control,
            [EnumeratorCancellation] CancellationToken cancellation)
        {
            await Task.CompletedTask;
            
            yield return new Connection(_Requester);
        }
    }

    /// <summary>
    /// The factory defaults to null; the target then receives that same null, and the appliance
    /// logs through NullLogger.
    /// </summary>
    public Appliance(IRequester requester, ILoggerFactory factory = null!) :
        base(requester, new Protected.Targets([new Target(requester, factory)]))
    {
        using (StopwatchExtension.MeasureScope(Stopwatch.StartNew(),
            span => _Logger.LogInformation("Appliance '{Name}' has been loaded in {Milliseconds} ms",
                _Name, span.Milliseconds)))
        {
            _Logger = factory?.CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }
    }

    public override string Name => _Name;
    
    /// <summary>
    /// Evaluates to Requester.Appliance, since nameof yields only the last identifier.
    /// </summary>
    static readonly string _LoggerName = $"{nameof(Requester)}.{nameof(Appliance)}";
}
