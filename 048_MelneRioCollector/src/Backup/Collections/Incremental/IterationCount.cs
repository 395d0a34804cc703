/*
 * Asynchronously counts the items between a 64-bit lower and upper bound under a cancellation
 * token and returns an int. The bounds are always Int64, whatever type the iteration uses.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate Task<int> IterationCount(
                                           Int64             lower,
                                           Int64             upper,
                                           CancellationToken cancellation);
