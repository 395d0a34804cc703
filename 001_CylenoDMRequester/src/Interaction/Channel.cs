/*
 * Presents a reconnecting Duplex connection as a System.Threading.Channels channel of Message
 * values. Types.Channel owns the Duplex and gives the base Reader and Writer two adapters. Each
 * adapter holds at most one message in a capacity-one port and reaches the connection only through
 * the gated IReader and IWriter members. Reads and writes each hold a one-permit semaphore. When
 * either throws, Failed takes both permits, resets the duplex and releases _Disconnected, which
 * wakes the pending Connect loop; a successful TryConnect returns the permits and queues the next
 * cycle, and Events subscribers hear each change as a ChannelEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Interaction;

public abstract class Channel: System.Threading.Channels.Channel<Message>
   {  protected abstract ILogger Logger
       {  get;
         
       }

      public abstract ChannelState State
       {  get;

       }
      protected void LogWarning( string message )
         =>Logger.LogWarning( message );

      protected void LogError( string message )
         =>Logger.LogError( message );

      public event EventHandler<ChannelEvent> Events;

      /// <summary>
      /// Calls each subscriber in turn over a snapshot of the invocation list. An exception from
      /// one handler is logged as a warning, does not stop the later handlers and is never rethrown
      /// to the code that raised the event.
      /// </summary>
      protected void RaiseEvent( ChannelEvent @event )
         {
            // Counts only handlers that returned normally; with three subscribers where the second
            // throws, its warning reads Handler# 1/3.
            int Counter = 0;
            int Length = Events?.GetInvocationList()?.Length ?? 0;

            foreach( EventHandler<ChannelEvent> Handler in _GetInvocationList())
               {  try
                     { Handler( this, @event );

                       Counter++;
                     }
                  catch( Exception Exception )
                     {  string Message = new StringBuilder( "An exception occurred in the event handler!\n" ).
                                             Append( ' ', 9 ).
                                             AppendLine( $"Handler# {Counter}/{Length}" ).
                                             Append( ' ', 9 ).
                                             AppendLine( $"Event: {@event}" ).
                                             Append( ' ', 9 ).
                                             AppendLine( $"Method: {Handler.Method.DeclaringType?.FullName}.{Handler.Method.Name}" ).
                                             Append( ' ', 9 ).
                                             AppendLine( $"Exception message: {Exception.Message}" ).
                                             ToString();

                        LogWarning( Message );
                       }
               }

            // With no subscribers Events is null and an empty sequence is used, so raising does
            // nothing.
            IEnumerable<EventHandler<ChannelEvent>> _GetInvocationList( )
               =>  Events?.GetInvocationList().Cast<EventHandler<ChannelEvent>>() ?? Array.Empty<EventHandler<ChannelEvent>>();
         }

      /// <summary>
      /// Client variant: reads and writes wait until its first connect succeeds.
      /// </summary>
      protected static Channel ForClient( Duplex duplex
                                        , ILoggerFactory factory = null )
         =>  new Types.Clinet.Channel( duplex, factory );

      /// <summary>
      /// Server variant: starts Connected, and its TryConnect always returns false.
      /// </summary>
      protected static Channel ForServer( Duplex duplex
                                        , ILoggerFactory factory = null )
         =>  new Types.Server.Channel( duplex, factory );
   protected Channel( )
      { }

   protected static class Types
      {
         /// <summary>
         /// DropOldest with capacity one means a write while a message is held replaces it instead
         /// of waiting.
         /// </summary>
         private static System.Threading.Channels.Channel<Message> CreatePort()
            =>  System.Threading.Channels.Channel.CreateBounded<Message>( new BoundedChannelOptions( 1 )
                                                                             {  SingleWriter = true
                                                                              , SingleReader = true
                                                                              , FullMode = BoundedChannelFullMode.DropOldest
                                                                             }
                                                                        );

         /// <summary>
         /// WaitToReadAsync pulls the next message from the IReader into _Port, and TryRead hands
         /// it out.
         /// </summary>
         private class Reader: Interaction.Reader
            {  private readonly Types.IReader                 _Reader;
               private readonly System.Threading.Channels.Channel<Message> _Port   = Types.CreatePort();
               private          bool                          _Processed;

               public Reader( Types.IReader reader )
                  {  _Reader = reader;
                  }
             
               public override Task Completion
                  =>  base.Completion;

               public override bool CanPeek
                  =>  true;

               public override bool TryPeek( [MaybeNullWhen(false)] out Message message )
                  =>  _Port.Reader.TryPeek( out message );

               /// <summary>
               /// Always drains _Port, but succeeds only once per successful WaitToReadAsync: the
               /// ternary clears _Processed and yields true, so a second TryRead without a new wait
               /// returns false.
               /// </summary>
               public override bool TryRead( [MaybeNullWhen(false)] out Message message )
                  {  _Port.Reader.TryRead( out message );
   
                     return _Processed ? !(_Processed = false) : false; 
                  }           

               /// <summary>
               /// Advances the source, which Types.Channel gates with _Reading, and copies Current
               /// into the port; false means the source has no next message.
               /// </summary>
               public override async ValueTask<bool> WaitToReadAsync( CancellationToken cancellation = default )
                  {  if( !await _Reader.MoveNextAsync( cancellation ) )
                        return false;

                     _Port.Writer.TryWrite( _Reader.Current );

                     return _Processed = true;
                  }
            }

         /// <summary>
         /// Buffers one outgoing message and sends it during the next WaitToWriteAsync.
         /// </summary>
         private class Writer: Interaction.Writer
            {  private readonly   Types.IWriter                _Writer;
               private readonly   System.Threading.Channels.Channel<Message> _Port   = Types.CreatePort();
               private            bool                          _Processed;
               public Writer( Types.IWriter writer )
                  {  _Writer = writer;
                  }

               public override bool TryComplete( Exception error = default )
                  =>  base.TryComplete(error);

               /// <summary>
               /// The message is buffered unless the previous WaitToWriteAsync has just completed a
               /// send; true comes back only in that case.
               /// </summary>
               public override bool TryWrite( Message message )
                  {  if( _Processed )
                        return !(_Processed = false);

                     _Port.Writer.TryWrite( message );

                     return false;
                  }

               /// <summary>
               /// Wait-then-try loop writing m: the port is empty so this returns true, TryWrite(m)
               /// buffers m and returns false, the next call here sends m and sets _Processed, then
               /// TryWrite(m) returns true without buffering again.
               /// </summary>
               public override async ValueTask<bool> WaitToWriteAsync( CancellationToken cancellation = default )
                  {  if( !_Port.Reader.TryPeek(out var message) )
                        return true;
                     
                     await _Writer.WriteAsync( message, cancellation );
                     // The message is removed only after the send returns, so a send that throws
                     // leaves it in the port for the next call.
                     await _Port.Reader.ReadAsync( cancellation );

                     return _Processed = true;
                  }

               }

         /// <summary>
         /// Implements IReader and IWriter explicitly, so the adapters reach the gated,
         /// failure-handling members. Subclasses override only the plain virtual WriteAsync,
         /// MoveNextAsync and Current.
         /// </summary>
         public abstract class Channel: Interaction.Channel, Types.IWriter, Types.IReader
            {  protected readonly Duplex _Duplex;
               
               protected ChannelState                              _State      = ChannelState.Disconnected;
               /// <summary>
               /// One read and one write at a time may touch the duplex; while these permits are
               /// held before connecting or after a failure, every read and write waits.
               /// </summary>
               protected readonly SemaphoreSlim                    _Reading    = new SemaphoreSlim( 1, 1 );
               protected readonly SemaphoreSlim                    _Writing    = new SemaphoreSlim( 1, 1 );
               /// <summary>
               /// Holds a permit only while armed; Failed takes it without waiting, so only one
               /// failure per connection runs the reset.
               /// </summary>
               protected readonly SemaphoreSlim                    _Failed     = new SemaphoreSlim( 0, 1 );
               /// <summary>
               /// Starts empty, so a Connect cycle waits here until a subclass constructor or
               /// Failed releases it.
               /// </summary>
               protected readonly SemaphoreSlim                    _Disconnected      = new SemaphoreSlim( 0, 1 );

               protected Channel(   Duplex  duplex
                                  , ILogger logger = default
                                )
                  {  _Duplex = duplex;

                     Logger = logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
                     
                     // These are the base Channel<Message>'s protected setters; both adapters call
                     // back into this object.
                     Reader = new Types.Reader( this );
                     Writer = new Types.Writer( this );

                     // Not awaited. Connect parks at once on _Disconnected, so the constructor
                     // returns and the subclass constructor body runs before any attempt.
                     Connect( TimeSpan.Zero );
                  }

               protected override ILogger Logger
                  {  get;
                
                  }

               protected void SetStateRaiseEvent( ChannelState state, ChannelEvent @event )
                  {  _State = state;
                     RaiseEvent( @event );                     
                  }

               /// <summary>
               /// The first cycle uses zero; each later cycle waits this long first.
               /// </summary>
               protected virtual  TimeSpan ReconnectDelay
                  =>  TimeSpan.Zero;

               protected abstract ValueTask<bool> TryConnect();

               protected virtual ValueTask WriteAsync( Message message, CancellationToken cancellation = default )
                  =>  _Duplex.WriteAsync( message, cancellation );

               protected virtual ValueTask<bool> MoveNextAsync( CancellationToken cancellation = default )
                  =>  _Duplex.MoveNextAsync( cancellation );

               protected virtual Message Current
                  =>  _Duplex.Current;

               /// <summary>
               /// Runs after both permits are taken; by default it resets the duplex.
               /// </summary>
               protected virtual async ValueTask Failed()
                  =>await _Duplex.Reset();

               private async Task Connect( TimeSpan delay )
                  {  await _Disconnected.WaitAsync();
                     await Task.Delay( delay );

                     // Started after the delay, so Connected.Duration covers only the attempts.
                     var Watch = System.Diagnostics.Stopwatch.StartNew();                  
                     var Attempts = 0;

                     while(true)
                         {
                            try
                               {  if( await TryConnect() )
                                    {  Watch.Stop();

                                       // Arms failure handling and returns both permits,
                                       // unblocking waiting callers.
                                       _Failed.Release();
                                       _Reading.Release();
                                       _Writing.Release();
                                       
                                       // Attempts counts exceptions only, so two failures then a
                                       // success report 3.
                                       SetStateRaiseEvent( ChannelState.Connected, new ChannelEvent.Connected( Watch.Elapsed, Attempts + 1 ) );
                                       
                                       Logger.LogInformation( "The channel has been connected." );
                     
                                       // Not awaited: the next cycle parks on _Disconnected until
                                       // a later failure releases it.
                                       Connect( ReconnectDelay );
                     
                                       break;
                                    }           
                  
                                 SetStateRaiseEvent( ChannelState.Disconnected, new ChannelEvent.Disconnected() );
                     
                                 Logger.LogInformation( "The channel has been disconnected." );
                               }
                            catch( Exception Exception )
                               {  RaiseEvent( new ChannelEvent.ConnectingFailed( new Exception( "Failed to connect.", Exception ) ) );

                                  string Message = new StringBuilder( "Failed to connect.\n" ).
                                                       Append( ' ', 9 ).
                                                       AppendLine( $"Exception message: {Exception.Message}" ).
                                                       ToString();
                                  
                                  LogWarning( Message );
                                  
                                  // Only exceptions loop, and they retry immediately; a false
                                  // result reaches the break below.
                                  Attempts++;

                                  continue;
                              }

                           break;
                         }
                  }

               private async Task Failed( Exception exception )
                  {  if( await _Failed.WaitAsync(0) )
                        {  await Task.WhenAll( _Writing.WaitAsync(), _Reading.WaitAsync() );
                           
                           await Failed();

                           SetStateRaiseEvent( ChannelState.Connecting, new ChannelEvent.Connecting( exception ) );
                     
                           string Message = new StringBuilder( "An exception occurred while accessing the channel.\n" ).
                                                Append( ' ', 9 ).
                                                AppendLine( $"Exception message: {exception.Message}" ).
                                                ToString();

                           LogError( Message );
                     
                           // Wakes the Connect cycle that is parked on _Disconnected.
                           _Disconnected.Release();
                         }
                  }
            
            /// <summary>
            /// Cancellation is rethrown without marking the channel failed. Any other exception
            /// runs Failed and is then rethrown to the caller.
            /// </summary>
            async ValueTask Types.IWriter.WriteAsync( Message message, CancellationToken cancellation )
               {  try
                     {  await _Writing.WaitAsync( cancellation );

                        try{ await WriteAsync( message, cancellation ); } finally { _Writing.Release(); }
                     }
                  catch( OperationCanceledException )
                     {  throw;
                     }
                  catch( Exception Exception )
                     {  await Failed( Exception ); throw;
                     }  
               }


            /// <summary>
            /// The read permit stays held for the whole MoveNextAsync, including time spent waiting
            /// for data.
            /// </summary>
            async ValueTask<bool> Types.IReader.MoveNextAsync( CancellationToken cancellation )
               {  try
                     {  await _Reading.WaitAsync( cancellation ); 

                        try{ return await MoveNextAsync( cancellation ); } finally{ _Reading.Release(); }
                     }
                  catch( OperationCanceledException )
                     {  throw;
                      }
                  catch( Exception Exception )
                     {  await Failed( Exception ); throw;
                     }
               }

            Message Types.IReader.Current
               =>  Current;

            public override ChannelState State => _State;
         }
      
      public static class Clinet
         {
            public class Channel: Types.Channel
               {  private static readonly string _LoggerName = "Requester.Channel.Client";

                  /// <summary>
                  /// Takes both permits so early reads and writes wait, then releases _Disconnected
                  /// to start the cycle queued by the base constructor.
                  /// </summary>
                  public Channel( Duplex duplex, ILoggerFactory factory = default )
                     :base( duplex, CreateLogger(factory) ) 
                     {  _Reading.Wait();
                        _Writing.Wait();
                        _Disconnected.Release();
                     }

                  /// <summary>
                  /// Success is any normal return from Duplex.Connect; an exception counts as a
                  /// failed attempt and is retried.
                  /// </summary>
                  protected override async ValueTask<bool> TryConnect()
                     {  await _Duplex.Connect();

                        return true;
                      }

                  private static ILogger CreateLogger(ILoggerFactory factory)
                     =>  factory?.CreateLogger( _LoggerName ) ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
               }
         }

      public static class Server
         {
            public class Channel: Types.Channel
               {  private static readonly string _LoggerName = "Requester.Channel.Server";

                  public Channel( Duplex duplex, ILoggerFactory factory = default )
                     :base( duplex, CreateLogger(factory) ) 
                     { _State = ChannelState.Connected;
                       _Failed.Release(); 

                       Logger.LogInformation( "Server type channel created." ); 
                     }

                  /// <summary>
                  /// A cycle after a failure therefore ends in Disconnected without touching the
                  /// duplex.
                  /// </summary>
                  protected override ValueTask<bool> TryConnect()
                     => ValueTask.FromResult( false );

                  private static ILogger CreateLogger(ILoggerFactory factory)
                     =>  factory?.CreateLogger( _LoggerName ) ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
               }
         }

   /// <summary>
   /// Types.Channel implements this and IWriter explicitly, adding gating and failure handling.
   /// </summary>
   private interface IReader
      {  ValueTask<bool> MoveNextAsync( CancellationToken cancellationToken = default );
         Message Current { get; }
      }

 
   private interface IWriter
      {  ValueTask WriteAsync( Message message, CancellationToken cancellation = default ); }
      }
   }
