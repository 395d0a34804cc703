/*
 * Abstract request store: Place returns an Int32 id, and Read and Dismiss take that id to stream
 * Block items asynchronously or to discard the entry. All three accept a cancellation token, and
 * the base supplies only a category logger.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Interaction.Messages;
using Cyleno.DM.Requester.Interaction.Messages.Logic;
using Cyleno.DM.Requester.Operations.Helpers;

namespace Cyleno.DM.Requester.Server
{
    internal abstract class Repository
    {
        private static readonly string _LoggerCategory = "Requester.Server.Repository";

        public abstract Task<Int32> Place(Request request, CancellationToken cancellation = default);
        public abstract IAsyncEnumerable<Block> Read(Int32 id, CancellationToken cancellation = default);
        public abstract Task Dismiss(Int32 id, CancellationToken cancellation = default);

        protected ILogger Logger { get; }

        /// <summary>
        /// When the factory is missing or returns no logger, NullLogger.Instance is used, so
        /// subclasses can log without null checks.
        /// </summary>
        protected Repository(ILoggerFactory ? factory = null) => Logger = factory?.CreateLogger(_LoggerCategory) ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;

    }
}
