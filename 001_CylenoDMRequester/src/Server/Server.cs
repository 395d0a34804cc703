/*
 * Exposes a requester over an interaction channel: Provide passes the channel to a Terminal built
 * on first use and waits until the channel's reader completes. The Terminal holds its startup,
 * reading and writing back until the first Connected event, then handles each statement by its
 * message. Hello gets a reply, and Post gets a fresh id, its own unbounded block channel and an
 * acceptance reply before the request runs in the background. Read drains that block channel to
 * the client. Issues raised while a post runs travel through the same channel and hold the run
 * until the client's answer resolves them.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Channels;
using Grpc.Core;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Interaction.Messages.Logic.Issue;
using Cyleno.DM.Requester.Server.Appliance;
using Cyleno.DM.Requester.Server.Issue.Target;
using Cyleno.DM.Requester.Viscera.Diagnostics;
using imi = Cyleno.DM.Requester.Interaction.Messages.Logic.Issue;

namespace Cyleno.DM.Requester.Server
{
  /// <summary>
  /// Owns one Requester and one lazily built Terminal that shares it; DisposeAsync, Stopping and
  /// Stopped do no work.
  /// </summary>
  public class Server : IAsyncDisposable
  {
    private readonly static string _LoggerName = "Requester.Server";
    private readonly static string _RequesterLoggerName = "Requester.Server.Remote";
    private readonly Requester _Requester;
    private readonly Lazy<Terminal> _Terminal;
    private readonly ILogger? _Logger;

    public Server(ILoggerFactory? factory = null)
    {
      using var scope = Stopwatch.StartNew().MeasureScope(span =>
        _Logger.LogInformation("Server has been created in {Milliseconds} ms",
          span.Milliseconds));

      // Falls back to NullLogger when no factory is given.
      _Logger = factory?.CreateLogger(_LoggerName) ?? NullLogger.Instance;

      // The requester gets its own logger category; without a factory, both the factory and that
      // logger passed here are null.
      _Requester = new Requester(factory, factory?.CreateLogger(_RequesterLoggerName));
      // Built on the first Provide call, so the connector is created only once a channel is
      // offered; later Provide calls reuse this one Terminal.
      _Terminal = new Lazy<Terminal>(() =>
        new Terminal(_Requester, factory));
    }

    /// <summary>Provides communication over a channel</summary>
    public async Task Provide(Interaction.Channel channel)
    {
      // The channel is handed to the connector before waiting, so the returned task spans the
      // whole life of the connection.
      await _Terminal.Value.Connector.SetChannel(channel);
      await channel.Reader.Completion;  // waiting for the channel to close
    }

    public async Task Provide(Interaction.Channel channel, string name)
    {
      await Task.CompletedTask;
    }

    public void Stopping()
    {
      // nothing to do here for now
    }

    public void Stopped()
    {
      // nothing to do here for now
    }

    public async ValueTask DisposeAsync()
    {
      await Task.CompletedTask;
    }

    private abstract class Repository : global::Cyleno.DM.Requester.Server.Repository
    {
      #region Post

      /// <summary>
      /// Runs one request into its own block channel as soon as it is constructed, following the
      /// same steps as the terminal's Process.
      /// </summary>
      private class Post
      {
        private const string _LoggerName = "Requester.Server.Post";
        private readonly IRequester _Requester;
        private readonly int _Id;
        private readonly global::Cyleno.DM.Requester.Request _Request;
        private readonly ILogger? _Logger;

        /// <summary>
        /// Carries issues and portions from Process to one consumer in the order they are produced;
        /// the options promise a single reader and a single writer.
        /// </summary>
        private readonly Channel<Interaction.Messages.Logic.Block> _Blocks = System.Threading.Channels.Channel.CreateUnbounded<Interaction.Messages.Logic.Block>(new UnboundedChannelOptions()
        {
          SingleReader = true,
          SingleWriter = true,
        });

        public Post(IRequester requester, int id, global::Cyleno.DM.Requester.Request request, CancellationToken cancellation = default, ILoggerFactory? factory = null)
        {
          _Requester = requester;
          _Id = id;
          _Request = request;
          _Logger = factory?.CreateLogger(_LoggerName) ?? NullLogger.Instance;

          // Process starts without being awaited, so the constructor returns at its first await;
          // its failures are logged inside it and its finally block completes the channel.
          Process(cancellation);
        }

        public int Id => _Id;

        public PostStatus Status => PostStatus.Placed;

        private async Task Process(CancellationToken cancellation)
        {
          var Count = 0;

          try
          {
            if (_Logger.IsEnabled(LogLevel.Debug))
              _Logger.LogDebug($"Post #{_Id}: Request processing started." + Environment.NewLine +
                "Request:" + Environment.NewLine + _Request.ToTree());

            var Response = await _Requester.Post(_Request);

            try
            {
              // Each issue is written to the channel, and the enumeration waits for that issue's
              // solution before it resumes.
              await foreach (var X in Response.Enumerate(async issue =>
              {
                _Logger.LogWarning("Post #{id}: An issue has arisen" + Environment.NewLine + 
                  "Message: {message}", _Id, issue.Message);

                var Issue = imi.Issue.Create(issue);
                await _Blocks.Writer.WriteAsync(Issue);

                var Solution = await Issue.Solution();
                await issue.Resolve(Solution);
              }))
              {
                await _Blocks.Writer.WriteAsync(new Interaction.Messages.Logic.Portion(X));
                ++Count;
              }
            }
            catch (Exception X)
            {
              // Here an enumeration failure is only logged, so the reader sees a channel that
              // completed normally.
              _Logger.LogWarning(X, "An exception occurred during enumeration");
            }
          }
          catch (Exception X)
          {
            _Logger.LogError(X, $"Post #{_Id}: Processing failed!");
          }
          finally
          {
            // Completing the writer on every path lets a ReadAllAsync consumer finish.
            _Blocks.Writer.Complete();
            _Logger.LogDebug($"Post #{_Id}: Processing completed ({Count} records).");
          }
        }

        public async Task Read(CancellationToken cancellation = default)
        {
          _Blocks.Reader.ReadAllAsync(cancellation);
          await Task.CompletedTask;
        }
      }

      #endregion

      private readonly Dictionary<int, Post> _Post = new Dictionary<int, Post>();

      public Repository(ILoggerFactory? factory = null)
        : base(factory)
      {
      }
    }

    private class Commutator
    {
      public Commutator()
      {
      }
    }

    /// <summary>
    /// Adapts an interaction node to the requester's Request type by forwarding each member to the
    /// node, except TryGetType.
    /// </summary>
    private class Request : global::Cyleno.DM.Requester.Request
    {
      private readonly Interaction.INode _Request;

      public Request(Interaction.INode node)
      {
        _Request = node;
      }

      public override int Id => _Request.Id;

      public override string Name => _Request.Name;

      public override bool Contains(Interaction.INode.Token id) =>
        _Request.Contains(id);

      public override int Count => _Request.Count;

      public override Interaction.INode this[Interaction.INode.Token id]
        => _Request[id];

      public override object Get() => _Request.Get();

      public override T Get<T>() => _Request.Get<T>();

      public override bool TryGet<T>([NotNullWhen(true)] out T? value) where T : default =>
        _Request.TryGet<T>(out value);

      public override bool TryGetName(out string? name) =>
        _Request.TryGetName(out name);

      public override bool Is<T>([NotNullWhen(true)] out Interaction.INode<T>? node) => _Request.Is(out node);

      public override Interaction.INode<T> As<T>() => _Request.As<T>();

      /// <summary>
      /// Reports no type: the out value is set to null and the local stays null, so the result is
      /// false.
      /// </summary>
      public override bool TryGetType([NotNullWhen(true)] out Type? type)
      {
        Type? Type = null;

        type = null;

        return Type != null;
      }

      public override IEnumerator<Interaction.INode> GetEnumerator() =>
        _Request.GetEnumerator();
    }

    private class Handler
    {
      public int Id { get; }

      public Task Handle(Interaction.Messages.Logic.Message message)
      {
        return Task.CompletedTask;
      }
    }

    private abstract class Dispatcher : global::Cyleno.DM.Requester.Server.Dispatcher
    {
      public Dispatcher()
      {
      }
    }

    private class Terminal : Interaction.Terminal
    {
      private readonly Requester _Requester;
      /// <summary>
      /// Starts closed. The first Connected event releases three permits, one for each wait in
      /// Startup, Read and Write.
      /// </summary>
      private readonly SemaphoreSlim _Connected = new SemaphoreSlim(0, 3);
      /// <summary>
      /// Serves as a lock around ConnectorEvents. It starts at zero and opens in the constructor
      /// once the handler is attached, so overlapping async handlers run their check one at a time.
      /// </summary>
      private readonly SemaphoreSlim _ChannelHandling = new SemaphoreSlim(0, 1);
      /// <summary>
      /// Stops a later Connected event from releasing again. While any permit is still unused, a
      /// second Release(3) would exceed the maximum of three and throw SemaphoreFullException.
      /// </summary>
      private bool _ConnectedOnce;
      /// <summary>
      /// Holds one block channel per accepted post, keyed by post id; an entry is added when a Post
      /// arrives and removed when its Read finishes.
      /// </summary>
      private ConcurrentDictionary<int, Channel<Interaction.Messages.Logic.Block>> _Posts =
        new ConcurrentDictionary<int, Channel<Interaction.Messages.Logic.Block>>();
      /// <summary>
      /// Starts at -1 so that the first Interlocked.Increment yields id 0, then 1, 2 and so on.
      /// </summary>
      private int _PId = -1;

      protected override string _LoggerCategory => "Requester.Terminal.Server";

      public Terminal(Requester requester, ILoggerFactory? factory = null)
        : base(Interaction.Connector.Server(factory), factory)
      {
        _Requester = requester;
        Connector.Events += ConnectorEvents;

        _ChannelHandling.Release();
      }

      /// <summary>
      /// Being async void, the handler returns to the connector at its first await instead of
      /// holding up the event.
      /// </summary>
      private async void ConnectorEvents(object? sender, Interaction.ChannelEvent @event)
      {
        await _ChannelHandling.WaitAsync();

        if (@event is Interaction.ChannelEvent.Connected)
          if (!_ConnectedOnce)
          {
            _Connected.Release(3);
            _ConnectedOnce = true;
          }

        _ChannelHandling.Release();
      }

      protected override async Task Startup()
      {
        // Startup waits for the first connection and only then releases _SendLock.
        await _Connected.WaitAsync();
        _SendLock.Release();
      }

      protected override async Task Read()
      {
        // Takes one of the three permits released on first connection before the base loop runs;
        // Write below does the same.
        await _Connected.WaitAsync();
        Logger.LogInformation("Reading from stream started...");
        await base.Read();
      }

      protected override async Task Write()
      {
        await _Connected.WaitAsync();
        Logger.LogInformation("Writing to stream started...");
        await base.Write();
      }

      protected override async Task Handle(Interaction.Statement statement)
      {
        var Message = statement.Message;

        // Dispatches by message type. A statement of the wrong kind for its message, or with any
        // other message, is dropped without a reply.
        switch (Message)
        {
          case Interaction.Messages.Logic.Hello:
            if (statement is Interaction.IRequest Request)
              await Hello(Request);
            break;

          case Interaction.Messages.Logic.Post Post:
            if (statement is Interaction.IRequest NewRequest)
            {
              // Interlocked keeps ids unique when statements are handled concurrently.
              var Id = Interlocked.Increment(ref _PId);
              // The channel exists before the acceptance reply sends out the id, so a Read that
              // follows it right away finds the entry.
              _Posts.TryAdd(Id, System.Threading.Channels.Channel.CreateUnbounded<Interaction.Messages.Logic.Block>(new UnboundedChannelOptions()
              {
                SingleReader = true,
                SingleWriter = true,
              }));
              // If sending the acceptance fails, the request never runs. Otherwise Process starts
              // unawaited and Handle returns while the post streams.
              if (await Accept(NewRequest, Id))
                Process(new Server.Request(Post.Node), Id);
            }
            break;

          case Interaction.Messages.Logic.Read Reading:
            // Read runs unawaited, so further statements are handled while blocks stream back.
            if (statement is Interaction.IOpinion Opinion)
              Read(Reading, Opinion);
            break;
        }

        async Task Hello(IRequest request)
        {
          Logger?.LogInformation("The 'Hello' message received.");

          try
          {
            await request.Reply(Interaction.Messages.Logic.Hello.Reply(42));
            Logger?.LogInformation("The 'Hello' message sent.");
          }
          catch (Exception X)
          {
            Logger?.LogError(X, "The 'Hello' message wasn't sent!");
          }
        }

        async Task<bool> Accept(IRequest request, int id)
        {
          var Result = true;

          try
          {
            // The final reply carries the post id, which is the key a later Read must use.
            await request.FinalReply(new Interaction.Messages.Logic.Response(id));
            Logger?.LogDebug($"Post #{id}: Accepted");
          }
          catch (Exception X)
          {
            Logger?.LogError(X, $"Post #{id}: Acception failed!");
            Result = false;
          }

          return Result;
        }

        async Task Process(Server.Request request, int id)
        {
          var Count = 0;

          try
          {
            if (Logger?.IsEnabled(LogLevel.Debug) ?? false)
              Logger?.LogDebug($"Post #{id}: Request processing started." + Environment.NewLine +
                "Request:" + Environment.NewLine + request.ToTree());

            // If Post itself throws, the outer catch logs it and no block is written, so a Read of
            // this id ends with an Empty final reply.
            var Response = await _Requester.Post(request);

            try
            {
              // Each issue is written to the post's channel and then awaited. Its solution arrives
              // only when Read resolves it from the client's answer, so the requester's
              // enumeration pauses at every issue until the client responds.
              await foreach (var X in Response.Enumerate(async issue =>
              {
                Logger?.LogWarning("Post #{id}: An issue has arisen" + Environment.NewLine +
                  "Message: {message}", id, issue.Message);

                var Issue = imi.Issue.Create(issue);
                await _Posts[id].Writer.WriteAsync(Issue);

                var Solution = await Issue.Solution();
                await issue.Resolve(Solution);
              }))
              {
                // Each result item goes out wrapped as a Portion; Count only feeds the completion
                // log.
                await _Posts[id].Writer.WriteAsync(new Interaction.Messages.Logic.Portion(X));
                ++Count;
              }
            }
            catch (Exception X)
            {
              Logger?.LogWarning(X, "An exception occurred during enumeration");
              // The failure goes to the client as an issue in the post's stream, as the local
              // requester yields one for a failed stream, so the portions read so far are not
              // taken for the whole answer.
              await _Posts[id].Writer.WriteAsync(new imi.Undefined(X.Message));
            }
          }
          catch (Exception X)
          {
            Logger?.LogError(X, $"Post #{id}: Processing failed!");
          }
          finally
          {
            // Completing the writer on every path ends Read's ReadAllAsync loop, and that is what
            // lets the final reply go out.
            _Posts[id].Writer.Complete();
            Logger?.LogDebug($"Post #{id}: Processing completed ({Count} records).");
          }
        }

        async Task Read(Interaction.Messages.Logic.Read read, Interaction.IOpinion opinion)
        {
          // Holds back the latest portion so that it goes out as the final reply. For portions A,
          // B and C the client gets Reply(A), Reply(B), then FinalReply(C); with none, it gets
          // Empty.
          Interaction.Messages.Logic.Block? Last = null;

          try
          {
            Logger?.LogDebug($"Post #{read.Id}: Reading started.");

            // An unknown id makes the indexer throw KeyNotFoundException; with nothing read yet,
            // the catch adds no issue and the client gets Empty. A Read of an id whose earlier
            // Read has finished ends the same way, because that Read removed the entry.
            await foreach (var Block in _Posts[read.Id].Reader.ReadAllAsync())
            {
              // Issues are not held back. Each one goes to the client as a question, and every
              // answer statement of a known solution type resolves it, while other answer messages
              // resolve nothing.
              if (Block is imi.Issue Issue)
                await foreach (var Statement in await opinion.Answer(Issue))
                {
                  switch (Statement.Message)
                  {
                    case Interaction.Messages.Logic.Solutions.Abort:
                      await Issue.Resolve(global::Cyleno.DM.Requester.Solutions.Abort.Create());
                      break;

                    case Interaction.Messages.Logic.Solutions.Accept:
                      await Issue.Resolve(global::Cyleno.DM.Requester.Solutions.Accept.Create());
                      break;

                    case Interaction.Messages.Logic.Solutions.Ignore:
                      await Issue.Resolve(global::Cyleno.DM.Requester.Solutions.Ignore.Create());
                      break;

                    case Interaction.Messages.Logic.Solutions.Retry Retry:
                      // Retry keeps the count and span the client sent.
                      await Issue.Resolve(global::Cyleno.DM.Requester.Solutions.Retry.Create(Retry.Count, Retry.Span));
                      break;
                  }
                }
              else
              {
                if (Last != null)
                  await opinion.Reply(Last);
                Last = Block;
              }
            }
          }
          catch (Exception X)
          {
            Logger?.LogError(X, $"Post #{read.Id}: Reading failed!");
            // Once portions were read, the failure goes to the client as an issue before the final
            // reply, so the portions sent so far are not taken for the whole answer.
            if (Last != null)
              await opinion.Answer(new imi.Undefined(X.Message));
          }
          finally
          {
            await opinion.FinalReply(Last ?? new Interaction.Messages.Logic.Empty());
            // The entry is removed only after the final reply, and the remaining count is just
            // logged.
            _Posts.TryRemove(read.Id, out _);
            var Count = _Posts.Count;
            Logger?.LogDebug($"Post #{read.Id}: Reading completed. " +
              $"Still active: {Count}");
          }
        }
      }
    }
  }

  /// <summary>
  /// Base for targets that wrap a node; it adds nothing to Interaction.INode.Wrapper beyond
  /// requiring that node.
  /// </summary>
  internal abstract class Target : Interaction.INode.Wrapper
  {
    protected Target(Interaction.INode node)
      : base(node)
    {
    }
  }
}
