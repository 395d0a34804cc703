/*
 * A parameter that is an enumerable sequence of T, readable and writable by unsigned index.
 */
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps;

public interface IArrayParameter<T> : IEnumerable<T>
{
    T this[uint index] { get; set; }
}
