/*
 * Stores named property values in a concurrent dictionary keyed by name, so reads and writes can
 * come from several threads. Each value is wrapped in a private property object that carries only
 * its name and value. The indexer reads through that wrapper, deletes the entry when null is
 * assigned, and otherwise puts in a fresh wrapper. Enumeration yields the wrapper objects, not the
 * raw values.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    public class IPropertiesImpl : IProperties
    {
        public IEnumerator GetEnumerator()
        {
            return m_Container.Values.GetEnumerator();
        }

        public object this[string i_Name]
        {
            get
            {
                // A missing name leaves ret null, so the null-conditional below returns null
                // instead of throwing.
                m_Container.TryGetValue(i_Name, out IProperty ret);
                return ret?.Value;
            }
            set
            {
                if (value == null)
                {
                    // Assigning null removes the entry, so a stored entry never holds a null
                    // value; removing a name that is absent does nothing.
                    m_Container.TryRemove(i_Name, out _);
                    return;
                }

                // Both the add and the update path build a new wrapper, so an existing wrapper's
                // Value is replaced as a whole rather than changed in place.
                m_Container.AddOrUpdate(i_Name, new IPropertyImpl(i_Name, value),
                    (xKey, xCurrentValue) => new IPropertyImpl(i_Name, value));
            }
        }

        public object SafeAt(string i_Id, object i_Default)
        {
            // A missing name or a null value both yield the caller's default; for example, with
            // "x" set to 5, SafeAt("x", 0) gives 5 and SafeAt("y", 0) gives 0.
            if (!m_Container.TryGetValue(i_Id, out IProperty ret) || ret == null || ret.Value == null)
                return i_Default;

            try
            {
                return ret.Value;
            }
            catch
            {
                return i_Default;
            }
        }
        
        /// <summary>
        /// Holds the name and value set by the indexer and reports itself as both readable and
        /// writable.
        /// </summary>
        private class IPropertyImpl : IProperty
        {
            public string Name { get; private set; }

            public object Value { get; set; }

            public bool CanRead => true;

            public bool CanWrite => true;

            public Guid Uid => throw new NotImplementedException();

            public EPropertyType Type => throw new NotImplementedException();

            public bool IsArray => throw new NotImplementedException();

            public object Default => throw new NotImplementedException();

            public bool IsDefault => throw new NotImplementedException();

            public void Reset()
            {
                throw new NotImplementedException();
            }

            public IPropertyImpl(string i_Name, object i_Value)
            {
                Name = i_Name;
                Value = i_Value;
            }
        }

        private ConcurrentDictionary<string, IProperty> m_Container = new ConcurrentDictionary<string, IProperty>();
    }
}
