/*
 * Processes one queried object with the current upper bound, an optional id and a last-item flag,
 * and returns a T.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate Task<T> IterationProcess<T>(object @object, T upper, UInt64? id, bool last);
