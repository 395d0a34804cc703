/*
 * Models a closed range of long values, Tail through Head, that can be halved repeatedly until one
 * value remains. Cut splits off one half as a new segment and shrinks the current one to the other
 * half, so the original object is changed in place.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Collector.Foundation.Apus.Dust;

public abstract class Segment
{
    public enum Edge
    {
        Tail, Head
    }

    public abstract bool IsAtomic { get; }

    public abstract Segment Cut(Edge edge);

    public abstract Segment<T> As<T>();

    protected Segment() { }

    private class Int64 : Segment, Segment<long>
    {
        private static readonly Dictionary<Edge, Func<Int64, long, Segment>> _Cut = new()
        {
            { Edge.Tail, (segment, delta) => {
                var other = new Int64(segment._Tail, segment._Head - delta - 1);
                segment._Tail = segment._Head - delta;
                return other;
            } }, { Edge.Head, (segment, delta) => {
                var other = new Int64(segment._Tail + delta + 1, segment._Head);
                segment._Head = segment._Tail + delta;
                return other;
            } }
        };

        private long _Tail;
        private long _Head;

        public Int64(long tail, long head)
        {
            _Tail = tail;
            _Head = head;
        }

        public override bool IsAtomic { get { return _Tail == _Head; } }

        public override Segment Cut(Edge edge)
        {
            if (IsAtomic)
                throw new InvalidOperationException("TODO");

            // The width is taken as ulong so that, in the default unchecked context, a span wider
            // than long.MaxValue still halves correctly. Example: with Tail 0 and Head 9, delta is
            // 4; Cut(Tail) returns [0,4] and keeps [5,9], while Cut(Head) returns [5,9] and keeps
            // [0,4].
            return _Cut[edge](this, (long)((ulong)(_Head - _Tail) / 2));
        }

        public override Segment<T> As<T>()
        {
            if (this is not Segment<T> segment)
                throw new InvalidCastException("TODO");

            return segment;
        }

        public long Tail { get { return _Tail; } }

        public long Head { get { return _Head; } }

        public void Deconstruct(out long tail, out long head)
        {
            tail = _Tail;
            head = _Head;
        }
    }
}
