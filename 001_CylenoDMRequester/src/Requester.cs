using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester
{
    /// <summary>
    /// Handles and manages incoming and outgoing communications. 
    /// </summary>
    public abstract class Requester : IRequester, IDisposable, IAsyncDisposable
    {
        /// <summary>
        /// Provides a set of fluent operations depending of
        /// the side of the communication, <c>Server</c> or <c>Client</c>.
        /// </summary>
        public static class fluent
        {
            /// <summary>
            /// Represents the client side operations.
            /// </summary>
            public abstract class Client
            {
                /// <summary>
                /// Specifies the channels available on the client side.
                /// </summary>
                public abstract Channels Channels { get; }
                /// <summary>
                /// Specifies the way to provide logging and log message level. 
                /// </summary>
                public abstract ILoggerFactory LoggerFactory { set; }
            }

            /// <summary>
            /// Represents the server side operations.
            /// </summary>
            public abstract class Server
            {
                /// <summary>
                /// Specifies the channels available on the server side.
                /// </summary>
                public abstract Channels Channels { get; }
            }

            /// <summary>
            /// Concrete fluent implementations stay internal. Callers only see the abstract Client,
            /// Server and Channels types returned by the static Requester.Client and
            /// Requester.Server properties.
            /// </summary>
            internal static class imp
            {
                /// <summary>
                /// The server side keeps no state and reaches no shared instance. Adding a channel
                /// here records nothing.
                /// </summary>
                public class Server : Requester.fluent.Server
                {
                    /// <summary>
                    /// Created once per Server instance. The static Requester.Server property holds
                    /// a single instance, so every caller shares this Channels object.
                    /// </summary>
                    public override Channels Channels { get; } = new myChannels();

                    /// <summary>
                    /// Placeholder channel set. Both Add overloads discard their arguments.
                    /// </summary>
                    private class myChannels : Channels
                    {
                        /// <summary>
                        /// Always returns 0, whatever channel is passed, null included.
                        /// </summary>
                        public override int Add(Interaction.Channel channel)
                        {
                            return 0;
                        }

                        /// <summary>
                        /// Always returns 0, and the name is ignored. Names given here cannot later
                        /// be resolved by Create(string).
                        /// </summary>
                        public override int Add(Interaction.Channel channel, string name)
                        {
                            return 0;
                        }
                    }
                }
                /// <summary>
                /// Client side fluent operations. All state lives in the shared
                /// Client.Client.Instance, so changes are visible to every requester created
                /// afterwards.
                /// </summary>
                public class Client : Requester.fluent.Client
                {
                    /// <summary>
                    /// A single Channels object per fluent Client. Each Add forwards to the shared
                    /// client instance, so this object holds nothing itself.
                    /// </summary>
                    public override Channels Channels { get; } = new types.Channels();

                    /// <summary>
                    /// Write-only. It replaces the factory on the shared client instance for
                    /// everyone, not only for this fluent object.
                    /// </summary>
                    public override ILoggerFactory LoggerFactory { set => Cyleno.DM.Requester.Client.Client.Instance.LoggerFactory = value; }

                    /// <summary>
                    /// Nested so the concrete Channels type cannot be reached outside the fluent
                    /// Client.
                    /// </summary>
                    private static class types
                    {
                        /// <summary>
                        /// Forwards channel registrations to the shared client instance. The return
                        /// value is whatever Provide yields.
                        /// </summary>
                        public class Channels : Requester.fluent.Channels
                        {
                            /// <summary>
                            /// The int returned is the value Create(int) takes to build a remote
                            /// requester. The final false argument is passed unchanged to Provide.
                            /// </summary>
                            public override int Add(Interaction.Channel channel)
                            {
                                return Cyleno.DM.Requester.Client.Client.Instance.Provide(channel, false);
                            }

                            /// <summary>
                            /// Named registration. Create(string) resolves the name, and the
                            /// parameter docs of Create(Channel, string, ...) say a named channel's
                            /// port number cannot be used in a fluent operation.
                            /// </summary>
                            public override int Add(Interaction.Channel channel, string name)
                            {
                                return Cyleno.DM.Requester.Client.Client.Instance.Provide(channel, name, false);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Represents the channel definition operations.
            /// </summary>
            public abstract class Channels
            {
                /// <summary>
                /// Specify a <c>Channel</c> to the client side with an associated automatic port number.
                /// </summary>
                /// <param name="channel">The channel to add.</param>
                public abstract int Add(Interaction.Channel channel);
                /// <summary>
                /// Specify a <c>Channel</c> to the client side with an associated name.
                /// </summary>
                /// <param name="channel">The channel to add.</param>
                /// <param name="name">The name associated to the channel.</param>
                public abstract int Add(Interaction.Channel channel, string name);
            }
        }
        /// <summary>
        /// Provides access to the client side fluent operations.
        /// </summary>
        public static fluent.Client Client { get; } = new fluent.imp.Client();
        /// <summary>
        /// Provides access to the server side fluent operations.
        /// </summary>
        public static fluent.Server Server { get; } = new fluent.imp.Server();
        /// <summary>
        /// Performs a query to the backup infrastructure.
        /// </summary>
        /// <param name="request">The task to perform.</param>
        /// <param name="token">The token to stop the task.</param>
        /// <returns>A <c>Response</c> item initializing a communication that the caller has to dismiss.</returns>
        public abstract Task<Response> Post(Request request, CancellationToken token);
        /// <summary>
        /// Performs a query to the backup infrastructure.
        /// </summary>
        /// <param name="request">The task to perform.</param>
        /// <returns>A <c>Response</c> item initializing a communication that the caller has to dismiss.</returns>
        public abstract Task<Response> Post(Request request);
        /// <summary>
        /// Recalls a response provided from the backup infrastructure.
        /// </summary>
        /// <param name="id">The identifier of associated request.</param>
        /// <param name="token">The token to stop the task.</param>
        /// <returns>A <c>Response</c> item initializing a communication that the caller has to dismiss.</returns>
        public abstract Task<Response> Recall(Response.Identity id, CancellationToken token);
        /// <summary>
        /// Recalls a response provided from the backup infrastructure.
        /// </summary>
        /// <param name="id">The identifier of associated request.</param>
        /// <returns>A <c>Response</c> item initializing a communication that the caller has to dismiss.</returns>
        public abstract Task<Response> Recall(Response.Identity id);
        /// <summary>
        /// Deallocates all resources of the current requester instance.
        /// </summary>
        public abstract void Dispose();
        /// <summary>
        /// Deallocates all resources of the current requester instance asynchronously.
        /// </summary>
        /// <returns>Async operation result.</returns>
        public abstract ValueTask DisposeAsync();

        /// <summary>
        /// Creates a new requester instance.
        /// The <c>Server</c> and <c>Client</c> fluent operations respectively provide relevant methods to describe
        /// the relevant way to build a requester on each side.
        /// </summary>
        /// <param name="factory">
        /// The logger factory. <c>null</c> provides the address of <c>NullLoggerFactory</c> singleton instance.
        /// If defined, allows the requester instance to retrieve a logger instance from the factory instance.
        /// </param>
        /// <returns>Async operation result; the requester instance.</returns>
        public static Task<Requester> Create(ILoggerFactory? factory = null)
        {
            // Construction is synchronous. The Task wraps an already built requester, so awaiting
            // it never yields and any exception from CreateLocal is thrown directly, not faulted
            // into the Task.
            return Task.FromResult<Requester>(Cyleno.DM.Requester.Client.Requester.CreateLocal(factory));
        }
        /// <summary>
        /// Creates a new requester instance.
        /// The <c>Server</c> and <c>Client</c> fluent operations respectively provide relevant methods to describe
        /// the relevant way to build a requester on each side.
        /// </summary>
        /// <param name="channel">The source of content as a remote target.</param>
        /// <param name="factory">
        /// The logger factory. <c>null</c> provides the address of <c>NullLoggerFactory</c> singleton instance.
        /// If defined, allows the requester instance to retrieve a logger instance from the factory instance.
        /// </param>
        /// <returns>Async operation result; the requester instance.</returns>
        public static Task<Requester> Create(Channel channel, ILoggerFactory? factory = null)
        {
            // Synchronous like the other overloads. Exceptions from CreateRemote reach the caller
            // before any Task exists.
            return Task.FromResult<Requester>(Cyleno.DM.Requester.Client.Requester.CreateRemote(channel, factory));
        }
        /// <summary>
        /// Creates a new requester instance.
        /// The <c>Server</c> and <c>Client</c> fluent operations respectively provide relevant methods to describe
        /// the relevant way to build a requester on each side.
        /// </summary>
        /// <param name="channel">The source of content as a remote target.</param>
        /// <param name="name">
        /// The logical name associated to the provided channel. In this case, the port number cannot be used in a fluent operation.
        /// </param>
        /// <param name="factory">
        /// The logger factory. <c>null</c> provides the address of <c>NullLoggerFactory</c> singleton instance.
        /// If defined, allows the requester instance to retrieve a logger instance from the factory instance.
        /// </param>
        /// <returns>Async operation result; the requester instance.</returns>
        public static Task<Requester> Create(Channel channel, string name, ILoggerFactory? factory = null)
        {
            // The channel and name are handed together to CreateRemote. Synchronous; exceptions
            // are thrown directly.
            return Task.FromResult<Requester>(Cyleno.DM.Requester.Client.Requester.CreateRemote(channel, name, factory));
        }
        /// <summary>
        /// Creates a new requester instance.
        /// The <c>Server</c> and <c>Client</c> fluent operations respectively provide relevant methods to describe
        /// the relevant way to build a requester on each side.
        /// </summary>
        /// <param name="name">The name of the channel provided by a fluent operation or other relevant mechanism.</param>
        /// <param name="factory">
        /// The logger factory. <c>null</c> provides the address of <c>NullLoggerFactory</c> singleton instance.
        /// If defined, allows the requester instance to retrieve a logger instance from the factory instance.
        /// </param>
        /// <returns>Async operation result; the requester instance.</returns>
        public static Task<Requester> Create(string name, ILoggerFactory? factory = null)
        {
            // The name must match one registered through the fluent Channels.Add(channel, name) or
            // another mechanism before this call. Synchronous; exceptions are thrown directly.
            return Task.FromResult<Requester>(Cyleno.DM.Requester.Client.Requester.CreateRemote(name, factory));
        }
        /// <summary>
        /// Creates a new requester instance.
        /// The <c>Server</c> and <c>Client</c> fluent operations respectively provide relevant methods to describe
        /// the relevant way to build a requester on each side.
        /// </summary>
        /// <param name="id">The communication port of the channel.</param>
        /// <param name="factory">
        /// The logger factory. <c>null</c> provides the address of <c>NullLoggerFactory</c> singleton instance.
        /// If defined, allows the requester instance to retrieve a logger instance from the factory instance.
        /// </param>
        /// <returns>Async operation result; the requester instance.</returns>
        public static Task<Requester> Create(int id, ILoggerFactory? factory = null)
        {
            // The id is the value returned by fluent Channels.Add(channel). Synchronous;
            // exceptions are thrown directly.
            return Task.FromResult<Requester>(Cyleno.DM.Requester.Client.Requester.CreateRemote(id, factory));
        }
    }

    /// <summary>
    /// Reply sent to a request from a <c>Requester</c>.
    /// </summary>
    public abstract class Respond : Reply
    {
    }
}
