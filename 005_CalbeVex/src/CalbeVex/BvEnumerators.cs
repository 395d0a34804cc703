/*
 * Enumerator wrappers that expose .NET sequences through simple GetNext calls for the ICatalogizer
 * interfaces. A null container behaves as an empty sequence.
 */
using System.Collections.Generic;

namespace CalbeVex
{
    /// <summary>
    /// Signals the end of the sequence by returning false and leaves value untouched in that case.
    /// </summary>
    public class BvRefEnumerator<T>
    {
        private IEnumerator<T> Enumerator;
        public BvRefEnumerator(IEnumerable<T> container)
        {
            if (container != null)
            { Enumerator = container.GetEnumerator(); }
        }
        public bool GetNext(ref T value)
        {
            if (Enumerator == null) return false;
            if (!Enumerator.MoveNext()) return false;
            value = Enumerator.Current;
            return true;
        }
    }
    /// <summary>
    /// Returns default(T) at the end of the sequence, so for reference types a null item cannot be
    /// told apart from the end.
    /// </summary>
    public class BvReturnEnumerator<T>
    {
        private IEnumerator<T> Enumerator;
        public BvReturnEnumerator(IEnumerable<T> container)
        {
            if (container != null)
            { Enumerator = container.GetEnumerator(); }
        }
        public T GetNext()
        {
            if (Enumerator == null) return default(T);
            if (!Enumerator.MoveNext()) return default(T);
            return Enumerator.Current;
        }
    }
    /// <summary>
    /// Adds a uint overload next to the inherited GetNext(ref VIPropType).
    /// </summary>
    public class BvPropTypeEnumerator : BvRefEnumerator<VIPropType>, IBvPropTypeEnumerator
    {
        public BvPropTypeEnumerator(IEnumerable<VIPropType> container) : base(container)
        {   }
        public bool GetNext(ref uint Value)
        {
            // TYPE_MAX is only a seed, and Value is written only when an item was read.
            VIPropType typeValue = VIPropType.TYPE_MAX;
            bool retVal = base.GetNext(ref typeValue);
            if (retVal)
            { Value = (uint)typeValue; }
            return retVal;
        }
    }
    /// <summary>
    /// Adds nothing beyond the interface. Longs come out through the inherited ref overload.
    /// </summary>
    public class BvLongEnumerator : BvRefEnumerator<long>, IBvLongEnumerator
    {
        public BvLongEnumerator(IEnumerable<long> container) : base(container)
        {   }
    }
    public class BvOutCategoryEnumerator : BvReturnEnumerator<IBvOutCategory>, IBvOutCategoryEnumerator
    {
        public BvOutCategoryEnumerator(IEnumerable<IBvOutCategory> container) : base(container)
        { }
    }
    public class BvOutGroupEnumerator : BvReturnEnumerator<IBvOutGroup>, IBvOutGroupEnumerator
    {
        public BvOutGroupEnumerator(IEnumerable<IBvOutGroup> container) : base(container)
        { }
    }
}
