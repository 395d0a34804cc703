/*
 * Models an inclusive range of values that can be halved again and again. Create picks the
 * concrete subclass from the endpoint type, and only 64-bit integers are handled, by Long. Cut
 * splits a segment at its midpoint, returns the half at the given edge and shrinks the original
 * segment to the other half.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps.Harvest
{
    public abstract partial class Segment
    {
        #region Edge
        public enum Edge
        {
            Tail,
            Head,
        };
        #endregion

        public static Segment Create<T>(T tail, T head)
        {
            // Boxing the tuple to object lets the type pattern test the generic T at run time, and
            // any other endpoint type throws.
            switch((object)new Tuple<T, T>(tail, head))
            {
                case Tuple<Int64, Int64> Tuple:
                    return new Long(Tuple.Item1, Tuple.Item2);

                default:
                    throw new NotSupportedException("TODO");
            }
        }

        public abstract object Tail { get; }
        public abstract object Head { get; }

        public abstract bool IsAtomic { get; }

        public abstract Segment Cut(Segment.Edge edge);
        public abstract Segment CutOff<T>(T keep, Segment.Edge edge);

        private partial class Long: Segment
        {
            /// <summary>
            /// Each entry returns the half at its edge as a new segment and moves this segment's
            /// opposite bound, so the halves never overlap: 0..9 with delta 4 cut at Tail returns
            /// 0..4 and leaves 5..9.
            /// </summary>
            private static readonly Dictionary<Edge, Func<Long, Int64, Segment>> Cut_ = new Dictionary<Edge, Func<Long, Int64, Segment>>()
            {
                { Edge.Tail, (segment, delta) => {
                            var r = new Long(segment.Tail_, segment.Head_ - delta - 1);
                            segment.Tail_ = segment.Head_ - delta;
                            return r;
                }},
                { Edge.Head, (segment, delta) => {
                            var r = new Long(segment.Tail_ + delta + 1, segment.Head_);
                            segment.Head_ = segment.Tail_ + delta;
                            return r;
                }}
            };

            private long Tail_;
            private long Head_;
            
            public Long(long tail, long head)
            {
                this.Tail_ = tail;
                this.Head_ = head;
            }

            public override object Tail => this.Tail_;
            public override object Head => this.Head_;

            public override bool IsAtomic => (this.Tail_ == this.Head_);

            public override Segment Cut(Edge edge)
            {
                if(this.IsAtomic) throw new InvalidOperationException("TODO");

                // The difference wraps unchecked and is read as unsigned, so
                // Int64.MinValue..Int64.MaxValue still gives delta Int64.MaxValue.
                return Cut_[edge](this, (Int64)((unchecked((UInt64)(this.Head_ - this.Tail_))) / 2));
            }
        }
    }
}
