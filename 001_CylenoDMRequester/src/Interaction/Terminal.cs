using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.DM.Requester.Interaction.Messages.Logic;
using Cyleno.DM.Requester.Viscera.Threading.Channels;

namespace Cyleno.DM.Requester.Interaction {
	
	internal abstract class Terminal {
		private bool _Closed = false;
		
		private readonly	Task					_Work;
		protected readonly	Connector				_Connector;
		protected					Int64					_Next;
		protected					TerminalState			_State;
		protected readonly			UpPump					_UpPump;
		protected readonly			DownPump				_DownPump;
		private						Messages.Logic.Message?	_Message;
		private readonly			Microsoft.Extensions.Logging.ILogger	_Logger;
		
		protected abstract	String			_LoggerCategory { get; }
		
		protected abstract	Task			Startup();
		protected abstract	Task			Handle(Interaction.Statement statement);
		
		/// <summary>
		/// Only the internal handoff of this terminal writes here, so a single reader and a single
		/// writer are declared.
		/// </summary>
		protected		readonly	Channel<Interaction.Statement>										_Communication					=	System.Threading.Channels.Channel.CreateUnbounded<Interaction.Statement>(new UnboundedChannelOptions() { SingleReader = true, SingleWriter = true });
		/// <summary>
		/// Several writers are allowed because State, Opinion and Request all push into this
		/// channel. The up pump is its only reader.
		/// </summary>
		protected			readonly	Channel<Interaction.Statement>										_Input							=	System.Threading.Channels.Channel.CreateUnbounded<Interaction.Statement>(new UnboundedChannelOptions() { SingleReader = true, SingleWriter = false });
		/// <summary>
		/// Keyed by the number stamped on the outgoing request, which is the number replies carry
		/// in On.
		/// </summary>
		protected		readonly	ConcurrentDictionary<Int64,IRequest>								_Reception						=	new();
		protected			readonly	SemaphoreSlim														_SendLock 						=	new(0, 1);
		
		public Terminal(Connector connector, Microsoft.Extensions.Logging.ILoggerFactory? factory = null) {
			_Connector = connector;
			// _LoggerCategory is abstract and is read while the base constructor runs. An override
			// must not depend on fields that the subclass constructor sets.
			_Logger = factory?.CreateLogger(_LoggerCategory) ?? NullLogger.Instance;
			_UpPump = new UpPump(_Input, async (pump, statement, cancellation) => {
				// The request is registered under _Next before it is flushed. A reply that arrives
				// while the flush is still running therefore finds its entry. The key matches the
				// number passed to FlushAsync.
				if (statement is IRequest request) _Reception.TryAdd(_Next, request);
				try { await statement.FlushAsync(Connector.Writer, _Next, cancellation); } 
				catch (Exception e) { Logger.LogError(e, "Failed to flush another message into the channel!"); }
				// _Next advances even when the flush fails, so a number is never given to two
				// statements. A request whose flush failed keeps its entry under the skipped
				// number.
				++_Next;
				return true;
			});
			_DownPump = new DownPump(Connector.Reader,
			async (cancellation) => {
				try {
					var message = _Message!;
					if (message is Messages.Logic.Message.IReply Reply) {
						if (_Reception.ContainsKey(Reply.On)) {
							// Part equal to Total marks the last part. For example, parts 1 and 2
							// of Total 3 go to Reply, and part 3 goes to FinalReply.
							if (Reply.Part != Reply.Total) await _Reception[Reply.On].Reply(_Message!);
							else {
								await _Reception[Reply.On].FinalReply(_Message!);
								// The entry is removed only after FinalReply finishes. Any later
								// reply carrying the same On is then logged as unanswered and
								// dropped.
								_Reception.TryRemove(Reply.On, out var by);
							}
						} else { Logger.LogCritical("Closed question answered! The answer ignored."); }
					} else await Handle(message.Unwrap() is Messages.Logic.Message.IQuestion ? new Opinion(_Message!, _Input.Writer) : new Statement(_Message!));
				} catch (Exception exception) { Logger.LogCritical(exception, "An exception occurred in the 'Read' function!"); }
				return true;
			},
			(message) => (_Message = _Message is null ? message : null) is null);
			
			
			
			// The startup logic, the up pump and the reader run side by side. Close hands back
			// this combined task.
			_Work = Task.WhenAll(Startup(), _UpPump.Run(), Read());
		}
		
		protected virtual async Task Read() {
			try { await foreach (var message in ReadMessages(Connector)) { try {
				if (message is Messages.Logic.Message.IReply Reply) {
					if (_Reception.ContainsKey(Reply.On)) {
						// The routing is the same as in the down pump: a part other than the last
						// goes to Reply, and the last part goes to FinalReply and drops the entry.
						if (Reply.Part != Reply.Total) await _Reception[Reply.On].Reply(message);
						else {
							await _Reception[Reply.On].FinalReply(message);
							_Reception.TryRemove(Reply.On, out var by);
						}
					} else { Logger.LogCritical("Closed question answered! The answer ignored."); }
				} else await Handle(message.Unwrap() is Messages.Logic.Message.IQuestion ? new Opinion(message, _Input.Writer) : new Statement(message));
				} catch (Exception exception) { Logger.LogCritical(exception, "An exception occurred in the 'Read' function!"); }
			} } catch (Exception exception) { Logger.LogCritical(exception, "An exception occurred in the 'Read' function!"); }
		}
		protected virtual async Task Write() {
			try { await foreach (var statement in _Input.Reader.ReadAllAsync()) {
				if (statement is IRequest request) _Reception.TryAdd(_Next, request);
				try { await statement.FlushAsync(Connector.Writer, _Next); } 
				catch (Exception e) { Logger.LogError(e, "Failed to flush another message into the channel!"); }
				++_Next;
			} } catch (Exception exception) { Logger.LogCritical(exception, "An exception occurred in the 'Write' function!"); }
		}
		
		/// <summary>
		/// Request - Generic question declaration. It returns a <see cref="Thread"/>,
		/// shared between the question and all possible replies. Each response is a new
		/// element inside such thread. In order to initialize the communication correctly,
		/// call the <see cref="Thread.GetAsyncEnumerator"/> first.
		/// </summary>
		/// <param name="message">Message to be sent.</param>
		/// <param name="cancellation"></param>
		/// <returns>The <see cref="Thread"/> to control the transmission from this need.</returns>
		protected async Task<Interaction.Thread> IState(Message message, CancellationToken cancellation = default) {
			var thread = new Thread(out var Writer);
			await _Input.Writer.WriteAsync(new Request(message, Writer, _Input), cancellation);
			return thread;
		}
		
		protected Microsoft.Extensions.Logging.ILogger Logger => _Logger;
		public Connector Connector => _Connector;
		
		public async Task<Interaction.Thread> State(Message message, CancellationToken cancellation = default) {
			// The lock lets only one caller at a time enqueue a request through State.
			await _SendLock.WaitAsync(cancellation);
			try { return await IState(message, cancellation); }
			finally { _SendLock.Release(); }
		}
		
		public Task Close() {
			// Completing the input lets the up pump finish once the statements already queued have
			// been drained.
			_Input.Writer.Complete(null);
			_Closed = true;
			return _Work;
		}

		/// <summary>
		/// ReadMessages - Reads every message of the <paramref name="channel"/> and converts it into its logic form.
		/// </summary>
		internal static async IAsyncEnumerable<Messages.Logic.Message> ReadMessages(Channel channel) {
			// The cast assumes every item on the channel is a transport message whose Convert
			// yields a logic message. Any other item throws here.
			await foreach (var message in channel.Reader.ReadAllAsync()) yield return (Messages.Logic.Message)((Messages.Transport.Message)message).Convert();
		}


		/// <summary>
		/// PriorityQueue - Mimics the process of reading messages according to their importance.
		/// </summary>
		protected class PriorityQueue<T> : ChannelReader<T> {
			/// <summary>
			/// Public - Implementations to be used by end users.
			/// </summary>
			public static class Public {
				public abstract class Level : ChannelWriter<T> { public abstract void Enqueue(T item); }
				public abstract class Item : IDisposable {
					public abstract void Dispose();
					public abstract void Keep();
					public abstract T Value { get; }
				}
			}
			/// <summary>
			/// Private - Implementations hidden from end users.
			/// </summary>
			private static class Private {
				public class Level : PriorityQueue<T>.Public.Level {
					private readonly	PriorityQueue<T>	_Hub;
					private readonly	Queue<T>			_Queue							=	new Queue<T>();
					
					public				Boolean				Empty() => !_Queue.TryPeek(out _);
					public async		Task<T>				Dequeue() { var Value = _Queue.Dequeue(); await _Hub.Dequeued(); return Value; }
					
					public Level(PriorityQueue<T> queue, Double probability) {
						_Hub = queue;
						Probability = probability;
					}
					
					public	Double	Probability { get; }
					
					public override void Enqueue(T item) {
						_Queue.Enqueue(item);
						_Hub.Enqueued();
					}
					public override Boolean TryWrite(T item) { Enqueue(item); return true; }
					public override ValueTask<Boolean> WaitToWriteAsync(CancellationToken cancellationToken = default) => ValueTask.FromResult(true);
				}
				public class Item : PriorityQueue<T>.Public.Item {
					private readonly	PriorityQueue<T>.Private.Level	_Level;
					public Item(PriorityQueue<T>.Private.Level level) { _Level = level; }
					public override void Dispose() { }
					public override void Keep() { }
					/// <summary>
					/// Reading Value dequeues from the level. Each read takes a new item and waits
					/// on the hub's bookkeeping.
					/// </summary>
					public override T Value => _Level.Dequeue().Result;
				}
			}

			private readonly	Private.Level[]					_Levels;
			private readonly	IAsyncEnumerable<Public.Item>	_Q;
			private				IAsyncEnumerator<Public.Item>?	_Head;
			private				Public.Item?					_Current;
			private				UInt32							_Count								=	0;
			private readonly	Random							_Random								=	new Random();
			private readonly	SemaphoreSlim					_Output								=	new SemaphoreSlim(0, 1);
			private readonly	SemaphoreSlim					_Input								=	new SemaphoreSlim(1, 1);
			private readonly	SemaphoreSlim					_Active								=	new SemaphoreSlim(1, 1);
			
			/// <summary> When an item is queued inside a level: 1) the <see cref="_Count"/> increases; 2) the queue may be released. </summary>
			private void Enqueued() {
				_Input.Wait();
				// Only the 0 to 1 transition releases _Output, so the gate holds at most one
				// count. _Input serializes this step with Dequeued, which keeps the counter and
				// the gate in step.
				if (Interlocked.Increment(ref _Count) == 1) _Output.Release();
				_Input.Release();
			}
			/// <summary> When an item is dequeued from a level: 1) the <see cref="_Count"/> decreases; 2) the queue may need to be locked. </summary>
			/// <remarks> This method is <see langword="async"/>, so that it guarantees the queue blocking is evaluated before lock release. </remarks>
			private async Task Dequeued() {
				_Input.Wait();
				// Taking the last item re-acquires _Output, so Head blocks until something is
				// enqueued again.
				if (Interlocked.Decrement(ref _Count) == 0) await _Output.WaitAsync();
				_Input.Release();
			}
			
			public PriorityQueue(params Double[] probabilities) {
				// Level 0 with probability 1 is always put in front of the given levels. For
				// example, PriorityQueue(0.5, 0.2) builds the levels [1, 0.5, 0.2].
				_Levels = probabilities.Aggregate(Enumerable.Repeat(new Private.Level(this, 1), 1), (enumerable, probability) => enumerable.Append(new Private.Level(this, probability))).ToArray();
				_Q = Head(CancellationToken.None);
			}
			
			public Public.Level this[UInt32 level] => _Levels[level];
			
			public async IAsyncEnumerable<Public.Item> Head([EnumeratorCancellation] CancellationToken cancellation) {
				while (!cancellation.IsCancellationRequested) {
					await _Active.WaitAsync(cancellation);
					// The gate is taken and then given back at once. This only checks that some
					// item exists and leaves the gate open for the enqueue and dequeue
					// bookkeeping.
					await _Output.WaitAsync(cancellation);
					_Output.Release();
					// Levels are scanned from the highest index down. Index 0 stops the scan.
					for (var i = _Levels.Length - 1; i >= 0; --i) {
						if (!_Levels[i].Empty()) {
							if (i == 0) break;
							// An item is yielded only if some lower level also holds items, and
							// either the level's probability is 1 or a random draw in [0, 1) falls
							// at or below it. With probability 0.2, about one scan in five yields.
							if (_Levels.SkipLast(_Levels.Length - i).Any(level => !level.Empty()) && (_Levels[i].Probability == 1 || _Random.NextDouble() <= _Levels[i].Probability)) {
								yield return new Private.Item(_Levels[i]);
							}
						}
					}
					_Active.Release();
				}
			}
			
			public override Boolean TryRead([MaybeNullWhen(false)] out T item) { var current = Interlocked.Exchange(ref _Current, null); item = current is null ? default : current.Value; return current is not null; }
			public override async ValueTask<Boolean> WaitToReadAsync(CancellationToken cancellationToken = default) {
				if (_Current is not null) return true;
				_Head ??= _Q.GetAsyncEnumerator();
				if (!await _Head.MoveNextAsync()) return false;
				_Current = _Head.Current;
				return true;
			}
		}

		/// <summary>
		/// Statement - Message distribution which is not a question to anyone("I am happy, because of...").
		/// It does not require any response, except the possible request confirmation.
		/// </summary>
		protected class Statement : Interaction.Statement {
			protected readonly Message _Message;

			public Statement(Message message) { _Message = message; }

			internal override ValueTask FlushAsync(ChannelWriter<Message> writer, Int64 id, CancellationToken cancellation = default) => writer.WriteAsync(_Message.Number(id).Convert(), cancellation);
			internal override Boolean TryFlush(ChannelWriter<Message> writer, Int64 id) => writer.TryWrite(_Message.Number(id).Convert());

			public override Message Message => _Message.Unwrap();
		}
		/// <summary>
		/// Opinion - Message containing a question. Whenever the remote computer receives a
		/// opinion(when the <see cref="Message.Convert"/> returns <see cref="Message.IQuestion"/>),
		/// it expects some thoughts or result from local terminal. The <see cref="IOpinion.Answer"/> is
		/// destined to send several <see cref="IQuestion"/> related responses to the remote side, whereas the
		/// <see cref="IOpinion.FinalAnswer"/> serves to close the communication per se. The local terminal
		/// receives the remote thread as the response to the <see cref="Answer"/> or <see cref="FinalAnswer"/>
		/// functions.
		/// </summary>
		protected class Opinion : Statement, IOpinion, IRequest {
			private readonly ChannelWriter<Interaction.Statement> _Writer;
			private int _Next;

			public Opinion(Message message, ChannelWriter<Interaction.Statement> writer) : base(message) { _Writer = writer; }

			/// <inheritdoc/><remarks/>
			/// <exception cref="Exception"/>
			public async Task<Interaction.Thread> Answer(Message message) {
				var thread = new Thread(out var writer);
				// Each answer gets the next sequence number for this opinion, so the first one is
				// numbered 1.
				await _Writer.WriteAsync(new Opinion(message.ReplyOn(_Message, ++_Next), writer));
				return thread;
			}
			/// <inheritdoc/><remarks/>
			/// <exception cref="Exception"/>
			public async Task<Interaction.Thread> FinalAnswer(Message message) {
				var thread = new Thread(out var Writer);
				await _Writer.WriteAsync(new Opinion(message.FinalReplyOn(_Message, ++_Next), Writer));
				// As in FinalReply, only the writer of an unnumbered original is completed; a numbered
				// one came from the remote side, and its writer is the terminal's shared input.
				if (!_Message.IsNumbered()) _Writer.Complete();
				return thread;
			}
			/// <inheritdoc/><remarks/>
			/// <exception cref="Exception"/>
			public async Task Reply(Message message) => await _Writer.WriteAsync(new Statement(message.ReplyOn(_Message, ++_Next)));
			/// <inheritdoc/><remarks/>
			/// <exception cref="Exception"/>
			public async Task FinalReply(Message message) {
				// A numbered original gets a numbered final reply. An unnumbered one is forwarded
				// as is, and the writer is then completed.
				if (_Message.IsNumbered()) await _Writer.WriteAsync(new Statement(message.FinalReplyOn(_Message, ++_Next)));
				else {
					await _Writer.WriteAsync(new Statement(message));
					_Writer.Complete();
				}
			}
		}
		/// <summary>
		/// Request - Message containing a question. Replies from the remote side are delivered to the
		/// client's <see cref="Thread"/>; a reply holding a question is delivered as an <see cref="Opinion"/>.
		/// If it's the final message, the thread is closed.
		/// </summary>
		protected class Request : Statement, IRequest {
			private readonly	Channel<Interaction.Statement>			_Input;
			private readonly	ChannelWriter<Interaction.Statement>	_Writer;

			public Request(Message message, ChannelWriter<Interaction.Statement> writer, Channel<Interaction.Statement> input) : base(message) {
				_Writer = writer;
				_Input = input;
			}

			///<inheritdoc/>
			///<remarks/>
			/// <exception cref="Exception"/>
			public async Task Reply(Message message) {
				// A reply that holds a question is wrapped as an Opinion, so the receiver can
				// answer it through the shared input.
				if (message.Unwrap() is Messages.Logic.Message.IQuestion) 
					await _Writer.WriteAsync(new Opinion(message, _Input));
				else await _Writer.WriteAsync(new Statement(message));
			}
			///<inheritdoc/>
			///<remarks/>
			/// <exception cref="Exception"/>
			public async Task FinalReply(Message message) {
				// A final reply that is a question keeps the thread open, because it still awaits
				// an answer. Only a plain final reply completes the thread.
				if (message.Unwrap() is Messages.Logic.Message.IQuestion) 
					await _Writer.WriteAsync(new Opinion(message, _Input));
				else {
					await _Writer.WriteAsync(new Statement(message));
					_Writer.Complete();
				}
			}
		}

		/// <summary>
		/// Thread - Messages declared by an <see cref="IOpinion"/> or <see cref="IRequest"/> instances. It can send or received
		/// messages, both controlled by the specifications described by such interfaces.
		/// </summary>
		protected class Thread : Interaction.Thread {
			private readonly	Channel<Interaction.Statement>	_Channel						=	System.Threading.Channels.Channel.CreateUnbounded<Interaction.Statement>(new UnboundedChannelOptions() { SingleReader = true, SingleWriter = true });

			/// <summary> Initializes a new instance of <see cref="Thread"/> class. The <paramref name="writer"/> should be a hand to be used to change this, reacting to further answers. </summary>
			public Thread(out ChannelWriter<Interaction.Statement> writer) { writer = _Channel.Writer; }

			public override Boolean TryComplete(Exception? error = null) => _Channel.Writer.TryComplete(error);
			public override Boolean TryWrite(Interaction.Statement item) => _Channel.Writer.TryWrite(item);
			public override ValueTask<Boolean> WaitToWriteAsync(CancellationToken cancellation = default) => _Channel.Writer.WaitToWriteAsync(cancellation);
			public override async IAsyncEnumerator<Interaction.Statement> GetAsyncEnumerator(CancellationToken cancellation = default) {
				// There is a single reader, so only one enumeration of a thread may run at a time.
				await foreach (var statement in _Channel.Reader.ReadAllAsync(cancellation)) yield return statement;
			}
		}

		/// <summary>
		/// UpPump - Entity collecting all your enqueued <see cref="Statement"/> to be sent to remote side.
		/// </summary>
		protected class UpPump : Pump<Interaction.Statement> {
			private readonly ChannelReader<Interaction.Statement> _Reader;
			private readonly ChannelWriter<Interaction.Statement> _Writer;

			public UpPump(ChannelReader<Interaction.Statement> reader, Func<UpPump, Interaction.Statement, CancellationToken, ValueTask<Boolean>> write) {
				_Reader = reader;
				_Writer = new ChannelWriterHandlerAsync<UpPump>(this, write);
			}

			protected override Task<bool> GetEnds(out ChannelReader<Interaction.Statement> reader, out ChannelWriter<Interaction.Statement> writer) {
				reader = _Reader;
				writer = _Writer;
				return Task.FromResult(true);
			}

			protected override CancellationToken WaitToReadCancellationToken() => CancellationToken.None;

			protected override CancellationToken WriteCancellationToken() => CancellationToken.None;

			protected override Task Canceled(OperationCanceledException exception) => Task.CompletedTask;

			protected override Task Failed(Exception exception) => Task.CompletedTask;
		}

		/// <summary>
		/// DownPump - Entity collecting all your received <see cref="Message"/> from remote side.
		/// </summary>
		protected class DownPump : Pump<Messages.Logic.Message> {
			private enum EReader { Default }

			private readonly ChannelReader<Message> _Reader;
			private readonly ChannelReader<Messages.Logic.Message> _ReaderProxy;
			private readonly ChannelWriter<Messages.Logic.Message> _Writer;

			public DownPump(ChannelReader<Message> reader, Func<CancellationToken, ValueTask<Boolean>> wait, Func<Messages.Logic.Message, Boolean> write) {
				_Reader = reader;
				_ReaderProxy = new ChannelReaderProxy<DownPump, EReader>(this, EReader.Default);
				_Writer = new ChannelWriterHandler<DownPump>(this, (t, item) => write(item), (t, token) => wait(token));
			}

			protected override ValueTask<Boolean> WaitToReadAsync<E>(E id, CancellationToken cancellation = default) => _Reader.WaitToReadAsync(cancellation);
			/// <summary>
			/// A message whose conversion is not a logic message counts as not read.
			/// </summary>
			protected override Boolean TryRead<E>(E id, [MaybeNullWhen(false)] out Messages.Logic.Message item) => (item = _Reader.TryRead(out var message) ? message.Convert() as Messages.Logic.Message : null) is not null;

			protected override Task<bool> GetEnds(out ChannelReader<Messages.Logic.Message> reader, out ChannelWriter<Messages.Logic.Message> writer) {
				reader = _ReaderProxy;
				writer = _Writer;
				return Task.FromResult(true);
			}

			protected override CancellationToken WaitToReadCancellationToken() => CancellationToken.None;

			protected override CancellationToken WriteCancellationToken() => CancellationToken.None;

			protected override Task Canceled(OperationCanceledException exception) => Task.CompletedTask;

			protected override Task Failed(Exception exception) => Task.CompletedTask;
		}
	}
}
