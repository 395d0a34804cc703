/*
 * Stores and looks up host records, opening a new CollectorDbContext for each call and wrapping
 * each DbHost row in a Host object. CreateDefault inserts or renames the one row keyed by
 * Guid.Empty, and Create inserts a row under a fresh random Guid. The indexers and the enumerator
 * read rows back. The indexers reject Guid.Empty, so the default host can only be reached by
 * enumerating. Each operation logs any exception and rethrows it unchanged.
 */
using System;
using System.Collections;
using System.Linq;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using Serilog;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Pools
{
    public class HostPool : IHostPool
    {
        private readonly CollectorConfig _config;
        private ILogger Log { get; }

        /// <summary>
        /// Both indexers go through GetHost, so Guid.Empty raises ArgumentNullException and an id
        /// with no row raises KeyNotFoundException.
        /// </summary>
        public Host this[Guid id] => GetHost(id);
        IHost IHostPool.this[Guid id] => GetHost(id);

        public HostPool(CollectorConfig config, ILogger log)
        {
            _config = config;
            Log = log.ForSourceContext(nameof(HostPool));
        }

        IHost IHostPool.CreateDefault(string name)
        {
            using var operation = Log.Operation($"Host: '{name}'");
            try
            {
                using var dbContext = new CollectorDbContext(_config, Log);

                // The check sits inside the try, so an empty or null name is logged before the
                // ArgumentNullException propagates.
                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException(nameof(name));
                }

                // If the Guid.Empty row exists, only its name is replaced. Calling this with "a"
                // and then "b" leaves one row named "b".
                var dbHost = dbContext.Hosts.FirstOrDefault(u => u.HostId == Guid.Empty);
                if(dbHost != null)
                {
                    dbHost.Name = name;
                    dbContext.Update(dbHost);
                }
                else
                {
                    dbHost = new DbHost
                    {
                        HostId = Guid.Empty,
                        Name = name
                    };

                    dbContext.Add(dbHost);
                }

                dbContext.SaveChanges();

                return new Host(dbHost);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        IHost IHostPool.Create(string name)
        {
            using var operation = Log.Operation($"Host: '{name}'");
            try
            {
                using var dbContext = new CollectorDbContext(_config, Log);

                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException(nameof(name));
                }

                // Names are not checked for duplicates, so two calls with the same name store two
                // rows with different ids.
                var dbHost = new DbHost
                {
                    HostId = Guid.NewGuid(),
                    Name = name
                };

                dbContext.Hosts.Add(dbHost);
                dbContext.SaveChanges();

                return new Host(dbHost);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
        public IEnumerator GetEnumerator()
        {
            using var dbContext = new CollectorDbContext(_config, Log);
            try
            {
                // ToList reads all rows before the using disposes the context, so the returned
                // enumerator still works after this method returns.
                return dbContext.Hosts.Select(dbHost => new Host(dbHost)).ToList().GetEnumerator();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
        private Host GetHost(Guid hostId)
        {
            using var operation = Log.Operation(nameof(GetHost));
            try
            {
                using var dbContext = new CollectorDbContext(_config, Log);
                // Guid.Empty is refused here even though CreateDefault stores a host under exactly
                // that key.
                if (hostId == Guid.Empty)
                {
                    throw new ArgumentNullException(nameof(hostId));
                }

                // A missing row makes FirstOrDefault return null, and the ?? turns that null into
                // a KeyNotFoundException that names the id.
                return dbContext.Hosts.Where(u => u.HostId == hostId).Select(dbHost => new Host(dbHost)).FirstOrDefault()
                       ?? throw new System.Collections.Generic.KeyNotFoundException(
                           $"Host[{hostId}] not found");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
    }
}
