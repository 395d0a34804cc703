/*
 * Turns a request into a lazily produced stream of response blocks by routing it to appliance
 * targets. The constructor collects the built-in appliances into a map keyed by name. Post accepts
 * only version "2.0" requests and wraps them in a nested Response whose Result enumerator does the
 * work when it is iterated. That enumerator walks the request's targets in order and resolves each
 * one through IsSupported by target name. It connects to a matching target, sends the request, and
 * yields blocks, issues, abortions or a report until one connection finishes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Break;
using Cyleno.DM.Requester.Server;
using Cyleno.DM.Requester.Server.Appliance;
using Cyleno.DM.Requester.Server.Appliance.gRPC;
using Cyleno.DM.Requester.Server.Appliance.Management;
using Cyleno.DM.Requester.Server.Issue;

namespace Cyleno.DM.Requester.Server;

partial class Requester : IRequester
{
    readonly Dictionary<string, Appliance.Appliance> _Appliance;

    /// <summary>
    /// Produces the four built-in appliances in a fixed order; each is given the requester and the
    /// optional logger factory.
    /// </summary>
    internal static IEnumerable<Appliance.Appliance> Appliances(IRequester requester, Microsoft.Extensions.Logging.ILoggerFactory? factory = null)
    {
        yield return new Appliance.Requester.Appliance(requester, factory);
        yield return new Appliance.Management.Appliance(requester, factory);
        yield return Appliance.gRPC.Appliance.Create(requester, factory);
        yield return Appliance.gRPC.Appliance.CreateLegacy(requester, factory);
    }

    readonly ILogger _Logger;

    public Requester(Microsoft.Extensions.Logging.ILoggerFactory? factory = null, Microsoft.Extensions.Logging.ILogger? logger = null)
    {
        _Logger = logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
        // ToDictionary throws if two appliances report the same Name, so appliance names must be
        // distinct for construction to succeed.
        _Appliance = Appliances(this, factory).ToDictionary(app => app.Name, app => app);
    }

    public Inventory.Inventory Inventory { get; } = new();

    /// <summary>
    /// Any other version makes the call itself throw NotSupportedException instead of returning a
    /// faulted task; nothing runs against targets until Result is enumerated.
    /// </summary>
    public Task<Cyleno.DM.Requester.Response> Post(Request request, CancellationToken cancellation) =>
        request.GetVersion() is "2.0"
            ? Task.FromResult<Cyleno.DM.Requester.Response>(
                new Response(this, request, cancellation, _Logger))
            : throw new System.NotSupportedException();

    public Task<Cyleno.DM.Requester.Response> Post(Request request) => Post(request, CancellationToken.None);
    public Task<Cyleno.DM.Requester.Response> Recall(Cyleno.DM.Requester.Response.Identity id) => Recall(id, CancellationToken.None);

    class Response : global::Cyleno.DM.Requester.Server.Response
    {
        readonly Requester _Requester;
        readonly Request _Request;
        readonly ILogger _Logger;

        public Response(Requester requester, Request request, CancellationToken cancellation, ILogger logger)
        {
            _Requester = requester;
            _Request = request;
            _Logger = logger;
            // Result is created here but does no work until the caller first calls MoveNextAsync,
            // so connecting and sending happen during enumeration.
            Result = enumerator(cancellation);

            // cSpell:disable-next-line
            async IAsyncEnumerator<Block> enumerator(CancellationToken cancellation)

            {
                // Stays false on the first pass over the targets and becomes true for every later
                // pass; it is passed to Connect.
                var multiple = false;

                // Each iteration is one full pass over the request's targets; a pass ends the
                // stream as soon as a target yields a Connection or an Abortion.
                while (true)
                {
                    uint? number = null;
                    uint count = 0;

                    using (var enumeration = _Request.GetTargets().GetEnumerator())
                    {
                        while (enumeration.MoveNext())
                        {
                            var target = enumeration.Current;
                            // Advances for every target, supported or not, so it is the target's
                            // zero-based position in the request; the third target gets 2.
                            number = number is null ? 0 : number + 1;

                            if (await _Requester.IsSupported(target, out var supported))
                            {
                                ++count;

                                var responses = supported.Connect(target, multiple, cancellation).GetAsyncEnumerator();
                                await using (responses)
                                {
                                    while (await responses.MoveNextAsync())
                                    {
                                        switch (responses.Current)
                                        {
                                            // The first Connection wins: the request is sent, its
                                            // blocks are streamed, the response is dismissed and
                                            // the whole enumeration ends.
                                            case Connection items:

                                                var response = await items.Send(new MessagePart(_Request), cancellation);
                                                var blocks = response.Blocks(cancellation).GetAsyncEnumerator();

                                                var first = true;
                                                await using (blocks)
                                                {
                                                    while (await blocks.MoveNextAsync())
                                                    {
                                                        // Blocks are yielded as they arrive, each passing
                                                        // through trace, which only logs.
                                                        yield return trace(blocks.Current);

                                                        if (first) { first = false; }
                                                    }
                                                }

                                                if (first) { empty(); }

                                                // For report requests the report is yielded before
                                                // the response is dismissed, so a consumer sees it
                                                // while the connection is still open.
                                                if (request.IsReport())
                                                {
                                                    var report = new Report((uint)number, "The report contains the identifier of the target used to execute the request. The identifier is the ordinal zero-based number of the target description in the original request.");
                                                    yield return report;
                                                    report.Solution();
                                                    await response.Dismiss();
                                                    yield break;
                                                }

                                                await response.Dismiss();
                                                yield break;

                                            case Abortion item:
                                                yield return item;
                                                await item.Solution();
                                                yield break;

                                            // Non-fatal issues are passed to the consumer, and the
                                            // loop keeps reading from the same connection attempt.
                                            case Cyleno.DM.Requester.Issue item:
                                                yield return item;
                                                break;

                                            default:
                                                break;

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // At least one target matched by name but none finished the stream, so every
                    // target is tried again with multiple set.
                    if (count is not default(uint)) { multiple = true; continue; }

                    {
                        // Reached only when no target in the request matched any appliance target
                        // by name.
                        var issue = new Issue.Target.Unsupported();
                        yield return issue;
                        await issue.Solution();
                    }
                    yield break;
                }
            }

            // Logs the tree of each unit in a Portion when trace logging is on, then returns the
            // block unchanged so it can be wrapped inline around a yield.
            Block trace(Block block)
            {
                if (_Logger.IsEnabled(LogLevel.Trace))
                {
                    if (block is Portion portion)
                    {
                        foreach (Unit unit in portion)
                        {
                            _Logger.LogTrace(unit.ToTree());
                        }
                    }
                }
                return block;
            }

            void empty()
            {
                if (_Logger.IsEnabled(LogLevel.Trace))
                {
                    _Logger.LogTrace("The Response was empty.");
                }
            }
        }

        internal override IAsyncEnumerator<Block> Result { get; }
    }

    /// <summary>
    /// Returns an already completed task because an out parameter cannot be used in an async
    /// method. The result is the first appliance target whose Name equals the requested target's
    /// Name.
    /// </summary>
    Task<bool> IsSupported(global::Cyleno.DM.Requester.Target.Target target, out Appliance.Target supported)
    {
        // cSpell:disable-next-line
        foreach (var targets in _Appliance.Values.SelectMany(Appliance => Appliance.Targets.Where(Target => Target.Name == target.Name)))
        {
            supported = targets;
            return Task.FromResult(true);
        }

        // When the result is false, the out value is null and must not be used.
        supported = null!;
        return Task.FromResult(false);
    }

    /// <summary>
    /// Nothing is released here, because the requester holds no resources of its own.
    /// </summary>
    public void Dispose() { }

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
