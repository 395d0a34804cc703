/*
 * Internal inventory of Apus instances keyed by ulong id. Take returns an id, Insert binds an
 * instance to an id, and Free takes an id and reports a bool. Get and Find look instances up by
 * name, id or Descriptor, and generic Get narrows the result to a subtype. Every method but the
 * blocking GetSync has a cancellable overload, and T1 to T4 alias the task result types.
 */
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus.Local;

using Inst = Apus.Instance.Instance;
using T1 = Task<ulong>;
using T2 = Task;
using T3 = Task<Apus.Instance.Instance>;
using T4 = Task<bool>;

internal interface IInventory {
  T1 Take();
  T1 Take(CancellationToken cancellation);
  T4 Free(ulong id);
  T4 Free(ulong id, CancellationToken cancellation);
  T2 Insert(ulong id, Inst instance);
  T2 Insert(ulong id, Inst instance, CancellationToken cancellation);
  T3 Get(string name);
  Task<T> Get<T>(string name) where T : Inst;
  T GetSync<T>(string name) where T : Inst;
  T3 Get(string name, CancellationToken cancellation);
  Task<T> Get<T>(string name, CancellationToken cancellation) where T : Inst;
  T3 Get(ulong id);
  T3 Get(ulong id, CancellationToken cancellation);
  T3 Find(Descriptor descriptor);
  T3 Find(Descriptor descriptor, CancellationToken cancellation);
}
