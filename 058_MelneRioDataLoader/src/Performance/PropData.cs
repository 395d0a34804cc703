/*
 * Holds the counter values read for one performance instance as name-to-value pairs, keyed by
 * counter name. Enumerating it yields those pairs, which is how each value becomes its own series.
 */
using System.Collections.Generic;

namespace MelneRio.DataLoader.Performance
{
    public class PropData : IEnumerable<KeyValuePair<string, object>>
    {
        public PropData(string InstanceName)
        {
            Instance = InstanceName;
        }

        private Dictionary<string, object> m_Data = new Dictionary<string, object>();
        public string Instance { get; }
        public object this[string Property]
        {
            get
            {
                return m_Data[Property];
            }
            set
            {
                // Setting an existing name overwrites its value rather than throwing, so a
                // property can be assigned repeatedly.
                if (m_Data.ContainsKey(Property))
                {
                    m_Data[Property] = value;
                    return;
                }
                m_Data.Add(Property, value);
            }
        }
        public bool HasProperty(string i_Name)
        {
            return m_Data.ContainsKey(i_Name);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Data.GetEnumerator();
        }
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return m_Data.GetEnumerator();
        }
    }
}
