/*
 * Keeps one process-wide client that maps channels and names to client terminals and routes
 * outgoing messages to them. Provide wraps a channel in a Terminal over a client connector and
 * registers it in Register, which hands out sequential integer ids and tracks a default; Send
 * looks a terminal up by default, id or name and forwards to its State method. Each Terminal opens
 * with a Hello handshake in Startup, and after a disconnect it repeats the handshake and fails
 * every entry in _Reception with RequestLoss. LoggerFactory must be set before Provide for
 * terminals to receive it.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Interaction.Messages.Logic;
using Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Consistency;
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Client
{
    using Interaction.Exchange;
    using Thread = Interaction.Thread;
    using Message = Interaction.Messages.Logic.Message;

    public class Client : IAsyncDisposable
    {
        /// <summary>
        /// Lazy builds the single instance on the first read of Instance, and its default mode
        /// makes that creation thread-safe.
        /// </summary>
        private static readonly Lazy<Client> _Client = new Lazy<Client>(() => new Client());
        public static Client Instance => _Client.Value;

        ILoggerFactory _LoggerFactory;

        private readonly CancellationTokenSource _Termination = new CancellationTokenSource();

        /// <summary>
        /// Maps a channel to the id Provide registered for it, so repeated Provide calls with the
        /// same channel return one terminal id.
        /// </summary>
        private readonly Dictionary<Channel, int> _Terminals = new Dictionary<Channel, int>();

        private readonly Register _Register = new Register();

        /// <summary>
        /// Hands out ids 0, 1, 2 and so on, and resolves a terminal by id, by name or as the
        /// default.
        /// </summary>
        class Register
        {
            readonly Dictionary<int, Terminal> _Index = new Dictionary<int, Terminal>();
            readonly Dictionary<string, int> _Name = new Dictionary<string, int>();
            int _Next = 0;
            int _Default = 0;
            public int Add(Terminal terminal, bool @default = false)
            {
                lock (_Index)
                {
                    _Index.Add(_Next, terminal);
                    // The first terminal always becomes default; later ones only when asked.
                    // Adding A, then B, then C with @default true gives ids 0, 1, 2 and a default
                    // of 2.
                    if (_Next == 0 | @default) _Default = _Next;
                    _Next += 1;
                }
                return _Next - 1;
            }
            public int Add(Terminal terminal, string name, bool @default = false)
            {
                var i = Add(terminal, @default);
                // Dictionary.Add throws ArgumentException for a name already in use.
                _Name.Add(name, i);
                return i;
            }
            public Terminal this[int index] => _Index[index];
            public Terminal this[string name] { get => this[_Name[name]]; }
            public Terminal Default => this[_Default];
        }

        private Client() { }

        public int Provide(Channel channel, bool @default = false)
        {
            lock (_Terminals)
            {
                if (!_Terminals.TryGetValue(channel, out var terminal))
                {

                    // The logger factory is read at this moment, so setting LoggerFactory later
                    // does not reach terminals made earlier.
                    var id = _Register.Add(new Terminal(channel, _LoggerFactory), @default);
                    _Terminals[channel] = id;
                    return id;
                }
                else
                    return terminal;
            }
        }

        /// <summary>
        /// Registers a new terminal every time, without looking at or updating _Terminals.
        /// </summary>
        public int Provide(Channel channel, string name, bool @default = false)
        {
            return _Register.Add(new Terminal(channel, _LoggerFactory), name, @default);
        }

        /// <summary>
        /// With no terminal registered, or with an unknown id or name, the dictionary lookup throws
        /// KeyNotFoundException.
        /// </summary>
        internal Task<Thread> Send(Message message, CancellationToken cancellation = new CancellationToken()) => _Register.Default.State(message, cancellation);
        internal Task<Thread> Send(int id, Message message, CancellationToken cancellation = new CancellationToken()) => _Register[id].State(message, cancellation);
        internal Task<Thread> Send(string name, Message message, CancellationToken cancellation = new CancellationToken()) => _Register[name].State(message, cancellation);

        public Task Terminate()
        {
            // Cancels the shared token source and completes synchronously; DisposeAsync only does
            // this.
            _Termination.Cancel();
            return Task.CompletedTask;
        }

        public ILoggerFactory LoggerFactory { set => _LoggerFactory = value; }

        public async ValueTask DisposeAsync()
        {
            await Terminate();
        }

        class Terminal : Interaction.Terminal
        {
            protected override string _LoggerCategory => "Requester.Client.Terminal";

            /// <summary>
            /// Starts at zero with a maximum of one, so no event can be handled until the
            /// constructor releases it, and then only one at a time.
            /// </summary>
            readonly SemaphoreSlim _ChannelHandling = new SemaphoreSlim(0, 1);
            public Terminal(Channel channel, ILoggerFactory factory = null) : base(Interaction.Connector.Client(channel, factory), factory)
            {
                // Subscribing before the release means an early event waits on the semaphore until
                // construction finishes.
                Connector.Events += ConnectorEvents;
                _ChannelHandling.Release();
            }

            /// <summary>
            /// async void: exceptions are logged here, and the semaphore is always released.
            /// </summary>
            private async void ConnectorEvents(object sender, ChannelEvent @event)
            {
                await _ChannelHandling.WaitAsync();
                try
                {
                switch (@event)
                {
                    case Interaction.ChannelEvent.Disconnected:
                        // After a disconnect the handshake is repeated; a Hello reply makes every
                        // pending entry in _Reception end with a RequestLoss that has no message.
                        await foreach (var statement in await IState(Hello.Question()))
                            switch (statement.Message)
                            {
                                
                                case Hello:
                                    foreach (var request in _Reception.Values)
                                        await request.FinalReply(new RequestLoss(null));
                                    break;
                                case Bye: break;
                                default: break;
                            }
                        break;
                    default:
                        break;
                }
                }
                catch (Exception e)
                {
                    Logger.LogError(e, "Handling connection event failed.");
                }
                finally
                {
                    _ChannelHandling.Release();
                }
            }

            /// <summary>
            /// Sends Hello and releases _SendLock for each Hello statement in the reply; Bye and
            /// anything else are ignored.
            /// </summary>
            protected override async Task Startup()
            {
                await foreach (var statement in await IState(Hello.Question()))
                    switch (statement.Message)
                    {
                        case Hello:
                            _SendLock.Release();
                            break;
                        case Bye: break;
                        default: break;
                    }
            }

            /// <summary>
            /// Incoming statements are ignored and complete at once.
            /// </summary>
            protected override Task Handle(Interaction.Statement statement)
            {
                return Task.CompletedTask;
            }

            protected override async Task Read()
            {
                Logger.LogInformation("Reading from stream started...");
                await base.Read();
            }

            protected override async Task Write()
            {
                Logger.LogInformation("Writing to stream started...");
                await base.Write();
            }
        }
    }
}
