/*
 * Adds a named property bag to a collection, routing IProperties enumeration and indexer access to
 * one IPropertiesImpl that derived classes reach through m_PropertiesImpl.
 */
using MelneRio.Collector;
using System.Collections;

namespace Collector.EvteTo.Impl
{
    public abstract class CollectionWithPropertiesBase : CollectionBase, IProperties
    {
        protected IPropertiesImpl m_PropertiesImpl = new();

        public CollectionWithPropertiesBase(Guid i_Id, ConnectionManager i_Connection) : base(i_Id, i_Connection)
        {
        }

        #region IProperties
        IEnumerator IProperties.GetEnumerator() => m_PropertiesImpl.GetEnumerator();

        object? IProperties.this[string i_Name]
        {
            get => m_PropertiesImpl[i_Name];
            set => m_PropertiesImpl[i_Name] = value;
        }
        #endregion
    }
}
