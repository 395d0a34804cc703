/*
 * Asynchronously fetches a non-generic enumerable of items between two T bounds, using query info
 * and a cancellation token.
 */
using System.Collections;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate Task<IEnumerable> IterationQuery<T>(T lower, T upper, QueryInfo info, CancellationToken cancellation);
