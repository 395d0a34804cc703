/*
 * A tail and head pair whose default Deconstruct allows var (tail, head) = segment.
 */
namespace MelneRio.Collector.Foundation.Apus.Dust;

public interface Segment<T> {
  T Tail { get; }
  T Head { get; }
  void Deconstruct(out T tail, out T head) { 
    tail = Tail;
    head = Head;
  }
}
