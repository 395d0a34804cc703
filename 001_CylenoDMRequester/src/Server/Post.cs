/*
 * Abstract base for a numbered post whose subclasses report its status and read it asynchronously
 * with cancellation; the base only stores the id and builds a logger.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Settings;

namespace Cyleno.DM.Requester.Server
{
    internal abstract class Post
    {
        private const string _LoggerCategory = "Requester.Server.Post";

        private readonly Int32 _Id;

        public abstract PostStatus Status {  get;   }

        public int Id => _Id;

        public abstract Task Read(CancellationToken cancellation = default);

        protected ILogger Logger { get; }

        protected Post(Int32 id, ILoggerFactory? factory = null)
        {
            _Id = id;
            // Without a factory the logger falls back to NullLogger.Instance, so Logger is never
            // null.
            Logger = factory?.CreateLogger(_LoggerCategory) ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
        }
    }
}
