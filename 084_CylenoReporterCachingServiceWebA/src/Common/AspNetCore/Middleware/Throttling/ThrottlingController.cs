using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.Middleware.Throttling
{
   /// <summary>
   /// Limits the requests to the protected endpoints per client address: at most
   /// MaxRequestsPerTimeUnit in each TimeUnit. Paths that no protected endpoint covers are never
   /// limited. A timer drops the counters whose window has passed.
   /// </summary>
   public sealed class ThrottlingController : IDisposable
   {
      private readonly List<EndpointThrottlingSettings> _endpoints;
      private readonly RequestCounterFactory _counterFactory;
      private readonly ILogger _logger;
      private readonly ConcurrentDictionary<string, RequestCounter> _counters = new ConcurrentDictionary<string, RequestCounter>();
      private readonly Timer _cleanupTimer;

      public ThrottlingController(ThrottlingSettings settings, RequestCounterFactory counterFactory, ILogger logger)
      {
         // Entries without a path are dropped, because an empty PathString would match every
         // request. Null settings mean that nothing is limited.
         _endpoints = settings?.ProtectedEndpoints?.Where(e => !string.IsNullOrEmpty(e.EndpointPath)).ToList()
                      ?? new List<EndpointThrottlingSettings>();
         _counterFactory = counterFactory;
         _logger = logger;
         // Runs every minute on a thread-pool thread, so cleanup can overlap the request checks.
         _cleanupTimer = new Timer(_ => RemoveExpiredCounters(), null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
      }

      public bool CanProcessRequest(PathString path, IPAddress address)
      {
         // The first listed entry whose path is a segment prefix wins, ignoring case. "/api"
         // covers "/API/x" but not "/apix".
         var endpoint = _endpoints.FirstOrDefault(e => path.StartsWithSegments(new PathString(e.EndpointPath), StringComparison.OrdinalIgnoreCase));
         if (endpoint == null)
         {
            return true;
         }

         // One counter per endpoint and client address, so each client has its own window on each
         // endpoint.
         string key = endpoint.EndpointPath + "|" + address;
         // GetOrAdd may call the factory more than once in a race, but only one counter is kept.
         var counter = _counters.GetOrAdd(key, _ => _counterFactory.Create(endpoint.TimeUnit, endpoint.MaxRequestsPerTimeUnit));
         if (counter.TryAddRequest())
         {
            return true;
         }

         _logger?.LogWarning("Too many requests to [{Endpoint}] from [{Address}]", endpoint.EndpointPath, address);
         return false;
      }

      private void RemoveExpiredCounters()
      {
         // The matches are copied before removing. A removed key gets a fresh counter on its next
         // request.
         foreach (var pair in _counters.Where(p => p.Value.IsExpired).ToArray())
         {
            _counters.TryRemove(pair.Key, out _);
         }
      }

      public void Dispose()
      {
         _cleanupTimer.Dispose();
      }
   }
}
