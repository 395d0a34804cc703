/*
 * Looks up connection-backed field methods by name, building a new method object bound to the
 * shared connection on each call to Method.
 */
using System;
using System.Collections;
using CollectorEvteToImmutable;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    class Methods : IMethods
    {
        readonly ConnectionManager m_Connection;

        public Methods(ConnectionManager i_Connection)
        {
            m_Connection = i_Connection;
        }
        
        public IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }

        public IFieldMethod Method(string name)
        {
            switch (name)
            {
                case "RefreshHealthStatusSystem":
                    return new RefreshHealthStatusSystemFieldMethod(m_Connection);
                default:
                    // The string switch is case-sensitive, so any other name or casing throws
                    // ArgumentException with the name as its message.
                    throw new ArgumentException(name);
            }
        }
    }
}
