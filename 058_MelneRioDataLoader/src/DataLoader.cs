using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.DataLoader
{
    /// <summary>
    /// Makes sure that Loader is executed only once and the result is shared between all concurent calls
    /// </summary>
    public class DataLoader
    {
        /// <summary>
        /// One cache entry; CreateTime starts the TTL when the load begins, not when it finishes.
        /// </summary>
        public class Property
        {
            public Task<object> Value;
            public DateTime CreateTime = DateTime.UtcNow;

            // This property is a loader which is executed on a thread pool.
            // It uses this value during the loading to avoid blocking requests.
            public Task<object> OldValue;

        }

        public readonly struct PropertyId
        {
            public readonly string HostName;
            public readonly string ObjectId;
            public readonly string PropertyName;

            public PropertyId(string hostName, string objectId, string propertyName)
            {
                HostName = hostName;
                ObjectId = objectId;
                PropertyName = propertyName;
            }

            public override string ToString() => $"{HostName}:{ObjectId}:{PropertyName}";
        }

        object _lock = new object();
        Dictionary<string, Property> _cache = new Dictionary<string, Property>();

        /// <summary>
        /// Blocking load: concurrent callers for the same key wait on the first caller's task
        /// instead of loading again. A failed load is cached as a faulted task, so waiters get the
        /// exception until the TTL expires.
        /// </summary>
        public object TryLoad(PropertyId propId, TimeSpan ttl, Func<object> loader)
        {
            TaskCompletionSource<object> loaderTask = null;
            Task<object> pending = null;
            string strId = propId.ToString();
            lock (_lock)
            {

                if (_cache.TryGetValue(strId, out var cashed))
                {
                    // An entry still loading never expires here, even when older than the TTL.
                    if (cashed.Value.IsCompleted && cashed.CreateTime + ttl < DateTime.UtcNow)
                    {
                        cashed = null; // try load new value
                    }
                    else
                    {
                        pending = cashed.Value;
                    }
                }

                if (pending == null)
                {
                    loaderTask = new TaskCompletionSource<object>();
                    _cache[strId] = new Property() { Value = loaderTask.Task };
                }
            }

            if (pending != null)
            {
                // Result blocks until the in-flight load completes and rethrows a failure
                // wrapped in AggregateException.
                return pending.Result;
            }

            try
            {
                var result = loader();
                loaderTask.SetResult(result);
                return result;
            }
            catch(Exception e)
            {
                loaderTask.SetException(e);
                throw;
            }
        }

        /// <summary>
        /// Load value in the thread pool
        /// The call doe not blocks
        /// Null returned if value is not available
        /// </summary>
        /// <param name="propId"></param>
        /// <param name="ttl"></param>
        /// <param name="loader"></param>
        /// <returns></returns>
        public object TryLoadNoWait(PropertyId propId, TimeSpan ttl, Func<object> loader)
        {

            string strId = propId.ToString();
            lock (_lock)
            {
                Task<object> oldValue = null;
                if (_cache.TryGetValue(strId, out var cashed))
                {
                    // Within the TTL a completed value is returned, else the previous value if
                    // available, else null; a faulted task rethrows from Result.
                    if (cashed.CreateTime + ttl >= DateTime.UtcNow)
                    {
                        if (cashed.Value.IsCompleted)
                        {
                            return cashed.Value.Result;
                        }
                        else if(cashed.OldValue?.IsCompleted ?? false)
                        {
                            // new value is not yet ready, but the old one is available
                            return cashed.OldValue.Result;
                        }
                        else
                        {
                            // value is being computed now, but no old value is available
                            return null;
                        }
                        
                    }
                    else if (!cashed.Value.IsCompleted)
                    {
                        // previous load is still running; keep serving the old value if available
                        return (cashed.OldValue?.IsCompleted ?? false) ? cashed.OldValue.Result : null;
                    }
                    else
                    {
                        // Expired value is kept so callers still get it while the replacement
                        // loads.
                        oldValue = cashed.Value;
                    }
                }

                // Runs on a dedicated thread so long host queries do not occupy pool threads; the
                // caller gets null on this first call.
                var loaderTask = Task<object>.Factory.StartNew(loader, TaskCreationOptions.LongRunning);
                _cache[strId] = new Property() { Value = loaderTask, OldValue = oldValue };
                return null;
            }
        }
    }
}
