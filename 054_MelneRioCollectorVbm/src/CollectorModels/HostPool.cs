/*
 * Gives database-backed access to hosts. Each lookup, enumeration or creation opens its own
 * CollectorDbContext from the collector's config, runs one query or insert, and disposes the
 * context when the method ends. Host objects are built from DbHost rows. Errors inside the try
 * blocks are logged and rethrown.
 */
using System.Collections;
using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class HostPool : IHostPool, IEnumerable
    {
        private VbmCollector Collector { get; }
        private Serilog.ILogger Log { get; }

        /// <summary>
        /// Throws rather than returning null when the id is empty or not found.
        /// </summary>
        public Host this[Guid id] => GetHost(id);

        IHost IHostPool.this[Guid id] => GetHost(id);

        public HostPool(VbmCollector collector, Serilog.ILogger log)
        {
            Collector = collector;
            Log = log.ForSourceContext(nameof(HostPool));
        }
        public IHost CreateDefault(string name)
        {
            throw new NotSupportedException();
        }
        public IHost Create(string name)
        {
            using var op = Log.Operation(name);
            // The context is created before the try, so a failure while creating it does not go
            // through this method's error log.
            using var db = new CollectorDbContext(Collector.Config, Log);
            try
            {
                // A null or empty name throws before anything is written.
                ArgumentException.ThrowIfNullOrEmpty(name, nameof(name));
                // Each created host gets a new random id, and LastUseTime is set to the current
                // time.
                var host = new DbHost() { HostId = Guid.NewGuid(), Hostname = name, LastUseTime = DateTimeOffset.Now };
                db.Hosts.Add(host);
                db.SaveChanges();
                return new Host(host, Collector);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        public IEnumerator GetEnumerator()
        {
            using var db = new CollectorDbContext(Collector.Config, Log);
            try
            {
                // ToList loads all hosts before the context is disposed, so the enumerator still
                // works after the method returns.
                return db.Hosts.
                    Select(dbHost => new Host(dbHost, Collector)).ToList().GetEnumerator();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        private Host GetHost(Guid hostId)
        {
            using var op = Log.Operation($"Host: {hostId}");
            using var db = new CollectorDbContext(Collector.Config, Log);
            try
            {
                // An empty id is rejected with ArgumentNullException before any query.
                if (hostId == Guid.Empty)
                    throw new ArgumentNullException(nameof(hostId));
                
                // A missing row gives KeyNotFoundException; it passes through the catch below,
                // which logs and rethrows it.
                return db.Hosts.Where(u => u.HostId == hostId).
                    Select(dbHost => new Host(dbHost, Collector)).FirstOrDefault() ??
                       throw new KeyNotFoundException($"Host {hostId} not found");
            }

            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
    }
}
