/*
 * Extension methods that release a collector object completely when it is a COM runtime-callable
 * wrapper, because FinalReleaseComObject drops the wrapper's reference count to zero. Managed
 * objects are left untouched, except composition sets, which are disposed when they implement
 * IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    static class ImmutableComObjectDisposer
    {
        public static void DisposeComObject(this IField x)
        {
            if (Marshal.IsComObject(x))
                Marshal.FinalReleaseComObject(x);
        }
        public static void DisposeComObject(this IRecord x)
        {
            if (Marshal.IsComObject(x))
                Marshal.FinalReleaseComObject(x);
        }
        public static void DisposeComObject(this ICompositionRecord x)
        {
            if (Marshal.IsComObject(x))
                Marshal.FinalReleaseComObject(x);
        }
        public static void DisposeComObject(this ICompositionSet x)
        {
            // The managed composition set implements IDisposable and returns its pooled record
            // storage when disposed, so this branch is what frees it.
            if (Marshal.IsComObject(x))
                Marshal.FinalReleaseComObject(x);
            else if(x is IDisposable d)
                d.Dispose();
        }
        public static void DisposeComObject(this CollectorEvteToImmutable.ICompositionSetCreator x)
        {
            if (Marshal.IsComObject(x))
                Marshal.FinalReleaseComObject(x);
        }
    }
}
