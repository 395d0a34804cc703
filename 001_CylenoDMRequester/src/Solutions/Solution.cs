/*
 * Builds the Solutions hierarchy, in which Ignore is a plain marker and Retry carries a count and
 * a time span. Each abstract kind is made only through internal static Create overloads that
 * return private subclasses.
 */
using System;

namespace Cyleno.DM.Requester.Solutions
{
    public abstract class Solution : Cyleno.DM.Requester.Solution
    {
    }

    public abstract class Ignore : Solution
    {
        internal static Solution Create() => new JustIgnore();

        private class JustIgnore : Ignore
        {
        }
    }

    public abstract class Retry : Solution
    {
        /// <summary>
        /// With no arguments the result is Count 1 and Span TimeSpan.Zero.
        /// </summary>
        internal static Solution Create() => new Once();
        /// <summary>
        /// Count is stored unchanged, so Create(0) yields a Retry whose Count is 0.
        /// </summary>
        internal static Solution Create(UInt32 count) => new Many(count);
        /// <summary>
        /// Only the span is set and Count stays 1, e.g. Create(TimeSpan.FromSeconds(5)) gives Count
        /// 1 and Span 5 s.
        /// </summary>
        internal static Solution Create(TimeSpan span) => new After(span);
        internal static Solution Create(UInt32 count, TimeSpan span) => new Serially(count, span);

        /// <summary>
        /// Both values are fixed at construction, and an overload that omits one sets Count to 1 or
        /// Span to TimeSpan.Zero.
        /// </summary>
        public abstract UInt32 Count { get; }
        public abstract TimeSpan Span { get; }

        private class Once : Retry
        {
            public override UInt32 Count => 1u;
            public override TimeSpan Span => TimeSpan.Zero;
        }
        private class Many : Retry
        {
            public Many(UInt32 count) => Count = count;

            public override UInt32 Count { get; }
            public override TimeSpan Span => TimeSpan.Zero;
        }
        private class After : Retry
        {
            public After(TimeSpan span) => Span = span;

            public override UInt32 Count => 1u;
            public override TimeSpan Span { get; }
        }
        private class Serially : Retry
        {
            public Serially(UInt32 count, TimeSpan span)
            {
                Count = count;
                Span = span;
            }

            public override UInt32 Count { get; }
            public override TimeSpan Span { get; }
        }
    }
}
