/*
 * Thread-safe keyed store for derived pools, backed by a ConcurrentDictionary. The constructor
 * flag fixes whether adding an existing key replaces the value or throws.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Collector.EvteTo.Impl
{
    [ComVisible(false)]
    public class PoolBase<TKey, TValue>
    {
        private bool m_AllowUpdate;
        public PoolBase(bool i_AllowUpdate)
        {
            m_AllowUpdate = i_AllowUpdate;
        }

        /// <summary>
        /// With updates allowed, a duplicate key overwrites the stored value. Otherwise it throws
        /// "Key already exists" and the first value stays. Either way, the given value is returned.
        /// </summary>
        protected TValue createImpl(TKey i_Key, TValue i_Value)
        {
            if (m_AllowUpdate)
            {
                m_Container.AddOrUpdate(i_Key, i_Value, (xKey, xValue) => i_Value);
            }
            else
            {
                if (!m_Container.TryAdd(i_Key, i_Value))
                    throw new Exception("Key already exists");
            }
            
            return i_Value;
        }

        protected bool tryGetValue(TKey i_Key, out TValue o_Value)
        {
            return m_Container.TryGetValue(i_Key, out o_Value);
        }

        protected TValue this[TKey i_Key]
        {
            get
            {
                // A missing key throws KeyNotFoundException.
                return m_Container[i_Key];
            }
        }

        protected void remove(TKey i_Key)
        {
            // Removing a missing key is silently ignored.
            m_Container.TryRemove(i_Key, out var value);            
        }

        protected IEnumerator<TValue> getValueEnumerator()
        {
            return m_Container.Values.GetEnumerator();
        }


        private ConcurrentDictionary<TKey, TValue> m_Container = new ConcurrentDictionary<TKey, TValue>();
    }
}
