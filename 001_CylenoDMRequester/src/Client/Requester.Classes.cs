/*
 * Implements the two requester kinds. Local forwards Post, Recall and disposal straight to a
 * server-side requester it owns. Remote talks to Client.Instance through a Vice that addresses it
 * by id, by name or by neither. Its Post sends the request, drains the reply thread for a response
 * number, then sends a Read for that number and returns a Response that lazily turns the resulting
 * thread into blocks. Remote responses have no identity, so Recall always throws and Dismiss does
 * nothing.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Viscera.Diagnostics;
using Thread = Cyleno.DM.Requester.Interaction.Thread;

namespace Cyleno.DM.Requester.Client;

partial class Requester
{
    #region Class: Local

    private class Local : Requester
    {
        #region Constructors

        public Local(ILoggerFactory factory = null)
        {
            // The callback reads _logger when invoked, not here; _logger is set below, before this
            // using scope closes at the end of the constructor.
            using var _ = Stopwatch.StartNew().MeasureScope(span => _logger.LogInformation(
                "Local requester has been created in {Milliseconds} ms",
                span.Milliseconds
            ));

            // A null factory falls back to NullLoggerFactory and a null logger to NullLogger, so
            // _logger is never null.
            _logger = (factory ?? NullLoggerFactory.Instance).CreateLogger(_LoggerName) ?? NullLogger.Instance;
            // With a null factory the server gets null for both its factory and its logger.
            _server = new Server.Requester(factory, factory?.CreateLogger(_RequesterLoggerName));
        }

        #endregion

        #region IRequester implementation

        public override async Task<Response> Post(Cyleno.DM.Requester.Request request, CancellationToken token)
            => await _server.Post(request, token);

        public override async Task<Response> Post(Cyleno.DM.Requester.Request request)
            => await _server.Post(request);

        public override async Task<Response> Recall(Response.Identity id, CancellationToken token)
            => await _server.Recall(id, token);

        public override async Task<Response> Recall(Response.Identity id)
            => await _server.Recall(id);

        /// <summary>
        /// Disposes the server only if it implements IDisposable; otherwise nothing happens.
        /// </summary>
        public override void Dispose()
            => (_server as IDisposable)?.Dispose();

        /// <summary>
        /// A server without IAsyncDisposable yields an already completed ValueTask.
        /// </summary>
        public override ValueTask DisposeAsync()
            => (_server as IAsyncDisposable)?.DisposeAsync() ?? ValueTask.CompletedTask;

        #endregion

        #region Fields

        private readonly IRequester _server;
        private readonly ILogger _logger;

        /// <summary>
        /// Category name is Requester.Local here, with a fixed name for the server's logger.
        /// </summary>
        private static readonly string _LoggerName = nameof(Requester) + ".Local";
        private static readonly string _RequesterLoggerName = "Requester.Server.Local";

        #endregion
    }

    #endregion

    #region Class: Remote

    private class Remote : Requester
    {
        #region Constructors

        public Remote(Channel channel, ILoggerFactory factory = null)
        {
            // Same deferred creation log as Local; each overload differs only in how Vice
            // addresses the client.
            using var _ = Stopwatch.StartNew().MeasureScope(span => _logger.LogInformation(
                "Remote requester has been created in {Milliseconds} ms",
                span.Milliseconds
            ));

            // Vice asks Client.Instance for an id for this channel at construction.
            _vice = new Vice(channel);
            _logger = (factory ?? NullLoggerFactory.Instance).CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }

        public Remote(Channel channel, string name, ILoggerFactory factory = null)
        {
            using var _ = Stopwatch.StartNew().MeasureScope(span => _logger.LogInformation(
                "Remote requester has been created in {Milliseconds} ms",
                span.Milliseconds
            ));

            _vice = new Vice(channel, name);
            _logger = (factory ?? NullLoggerFactory.Instance).CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }

        public Remote(string name, ILoggerFactory factory = null)
        {
            using var _ = Stopwatch.StartNew().MeasureScope(span => _logger.LogInformation(
                "Remote requester has been created in {Milliseconds} ms",
                span.Milliseconds
            ));

            _vice = new Vice(name);
            _logger = (factory ?? NullLoggerFactory.Instance).CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }

        public Remote(int id, ILoggerFactory factory = null)
        {
            using var _ = Stopwatch.StartNew().MeasureScope(span => _logger.LogInformation(
                "Remote requester has been created in {Milliseconds} ms",
                span.Milliseconds
            ));

            _vice = new Vice(id);
            _logger = (factory ?? NullLoggerFactory.Instance).CreateLogger(_LoggerName) ?? NullLogger.Instance;
        }

        #endregion

        #region IRequester implementation

        /// <summary>
        /// Two round trips: the Post thread yields the response number, then a Read for that number
        /// opens the thread the returned Response enumerates. The token covers both sends but not
        /// the draining in ReadNumber.
        /// </summary>
        public override async Task<Cyleno.DM.Requester.Response> Post(Cyleno.DM.Requester.Request request, CancellationToken token)
        {
            var thread = await _vice.Send(new Interaction.Messages.Logic.Post(request), token);
            var number = await ReadNumber(thread);

            return new Response(await _vice.Send(new Interaction.Messages.Logic.Read(number), token));
        }

        /// <summary>
        /// Drains the whole thread and keeps the Id of the last Response message; with none it
        /// returns 0, e.g. Ids 5 then 7 give 7.
        /// </summary>
        internal static async Task<Int32> ReadNumber(Thread thread)
        {
            var Result = 0;

            await foreach (var statement in thread)
                if (statement.Message is Interaction.Messages.Logic.Response response)
                    Result = response.Id;

            return Result;
        }

        /// <summary>
        /// Runs with CancellationToken.None, so it cannot be cancelled.
        /// </summary>
        public override async Task<Cyleno.DM.Requester.Response> Post(Cyleno.DM.Requester.Request request)
            => await Post(request, CancellationToken.None);

        /// <summary>
        /// Ignores the caller's token; the overload without one refuses the recall.
        /// </summary>
        public override async Task<Cyleno.DM.Requester.Response> Recall(Cyleno.DM.Requester.Response.Identity id, CancellationToken token)
            => await Recall(id);

        /// <summary>
        /// Remote responses carry no identity (Identity.Empty) and the protocol has no recall
        /// message, so there is nothing to recall.
        /// </summary>
        public override Task<Cyleno.DM.Requester.Response> Recall(Cyleno.DM.Requester.Response.Identity id)
            => throw new RequesterException("No response is kept under an identity on the remote side.");

        /// <summary>
        /// Nothing to release: Remote owns only its Vice, which holds an id and a name.
        /// </summary>
        public override void Dispose()
        {
        }

        public override ValueTask DisposeAsync()
            => ValueTask.CompletedTask;

        #endregion

        #region Fields

        private readonly Vice _vice;
        /// <summary>
        /// Used only by the constructors' creation log.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// Category name is Requester.Remote.
        /// </summary>
        private static readonly string _LoggerName = nameof(Requester) + ".Remote";

        #endregion

        #region Class: Response

        /// <summary>
        /// Wraps the Read thread; its id is always Identity.Empty, so recall and dismissal have
        /// nothing to act on.
        /// </summary>
        private class Response : Cyleno.DM.Requester.Response
        {
            #region Constructors

            /// <summary>
            /// Enumerate is an async iterator, so the thread is not read until the first
            /// MoveNextAsync on Result.
            /// </summary>
            public Response(Thread thread)
                => Result = Enumerate(thread);

            #endregion

            #region Properties

            #region Override properties

            public override Identity Id => Identity.Empty;

            #region Hidden properties

            /// <summary>
            /// A single enumerator, so the blocks can be consumed only once.
            /// </summary>
            internal override IAsyncEnumerator<Block> Result { get; }

            #endregion

            #endregion

            #endregion

            #region Overrides methods

            /// <summary>
            /// Completes at once; there is no identity to dismiss under.
            /// </summary>
            public override async Task Dismiss()
            {
            }

            #region Hidden overrides methods

            /// <summary>
            /// Maps each thread statement to a block. A Portion becomes a block over a Unit of its
            /// node, and an Issue whose statement is an IRequest becomes an issue block answerable
            /// through that request. Empty ends the sequence, and any other message is skipped. The
            /// sequence also ends when the thread does.
            /// </summary>
            internal static async IAsyncEnumerator<Block> Enumerate(Thread thread)
            {
                // await using disposes the thread enumerator on yield break, at thread end, or
                // when the consumer stops early.
                await using var enumerator = thread.GetAsyncEnumerator();

                while (await enumerator.MoveNextAsync())
                    switch (enumerator.Current.Message)
                    {
                        case Interaction.Messages.Logic.Portion portion:
                            yield return Portion.Create(new Server.Appliance.Unit(portion.Node));
                            continue;

                        case Interaction.Messages.Logic.Empty:
                            yield break;

                        // An issue statement that is not an IRequest matches no case and is
                        // dropped.
                        case Interaction.Messages.Logic.Issue.Issue issue when enumerator.Current is IRequest request:
                            yield return issue.ToBlock(request);
                            // This break leaves only the switch, so enumeration continues after an
                            // issue, just as continue does after a portion.
                            break;
                    }
            }

            #endregion

            #endregion
        }

        #endregion

        #region Class: Vice

        /// <summary>
        /// Routes sends to Client.Instance; which target is used depends on which of _id and _name
        /// were set.
        /// </summary>
        private class Vice
        {
            #region Constructors

            /// <summary>
            /// With neither set, Send uses the unaddressed overload.
            /// </summary>
            public Vice()
            {
            }

            public Vice(Channel channel)
                => _id = global::Cyleno.DM.Requester.Client.Client.Instance.Provide(channel);

            public Vice(string name)
                => _name = name;

            public Vice(int id)
                => _id = id;

            public Vice(Channel channel, string name)
            {
                // Send checks _id first, so _name routes a send only when _id has no value.
                _id = global::Cyleno.DM.Requester.Client.Client.Instance.Provide(channel, name);
                _name = name;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Precedence is id, then name, then no address; e.g. Vice("x") sends by name and
            /// Vice(3) by id 3.
            /// </summary>
            public async Task<Thread> Send(Interaction.Messages.Logic.Message message, CancellationToken cancellation = default)
                => _id.HasValue ?
                       await global::Cyleno.DM.Requester.Client.Client.Instance.Send(_id.Value, message, cancellation) :
                       _name is { } ?
                           await global::Cyleno.DM.Requester.Client.Client.Instance.Send(_name, message, cancellation) :
                           await global::Cyleno.DM.Requester.Client.Client.Instance.Send(message, cancellation);

            #endregion

            #region Fields

            private readonly Int32? _id;
            private readonly String _name;

            #endregion
        }

        #endregion
    }

    #endregion

}
