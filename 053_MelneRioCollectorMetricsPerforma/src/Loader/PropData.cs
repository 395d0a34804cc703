/*
 * Holds the values read from one instance row, keyed by property name with the dictionary's
 * default case-sensitive comparison, together with the instance name. Setting a property adds or
 * overwrites it, while reading a missing one throws KeyNotFoundException, so HasProperty should be
 * checked first. Enumeration yields the name/value pairs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Message;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Metrics.Performance;

namespace MelneRio.Collector.Metrics.Performance.Loader
{
    public class PropData : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly string m_Instance;
        private Dictionary<string, object> m_Data = new Dictionary<string, object>();

        public PropData(string InstanceName)
        {
            m_Instance = InstanceName;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_Data.GetEnumerator();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            // The dictionary's enumerator implements the generic interface, so this cast succeeds.
            return (IEnumerator<KeyValuePair<string, object>>)m_Data.GetEnumerator();
        }

        public bool HasProperty(string i_Name)
        {
            return m_Data.ContainsKey(i_Name);
        }

        public string Instance
        {
            get
            {
                return m_Instance;
            }
        }

        public object this[string Property]
        {
            get
            {
                return m_Data[Property];
            }
            set
            {
                if (m_Data.ContainsKey(Property))
                {
                    m_Data[Property] = value;
                }
                else
                {
                    m_Data.Add(Property, value);
                }
            }
        }
    }
}
