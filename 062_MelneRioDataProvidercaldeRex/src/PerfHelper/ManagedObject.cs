/*
 * Fetches property values of one server-side object through the connection's property collector
 * and keeps the last answer. A Reload overload must run before Contents or Content return data.
 * Each call replaces the stored array.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    using VimSoap;
    using Evteto.Calderex.Vim;

    internal class ManagedObject
    {
        protected ServiceImpl  m_Service;
        protected Connection   m_Connection;
        protected ManagedObjectReference m_VimObject;
        /// <summary>
        /// Holds the result of the latest Reload and stays null until the first call.
        /// </summary>
        protected ObjectContent[] m_VimContent;

        internal ManagedObject(ServiceImpl i_Service, Connection i_Connection, ManagedObjectReference i_VimObject)
        {
            m_Service = i_Service;
            m_Connection = i_Connection;
            m_VimObject = i_VimObject;
        }

        public void Reload()
        {
            var objSpec = new ObjectSpec();
            objSpec.obj = m_VimObject;

            var propSpec = new PropertySpec();
            propSpec.type = m_VimObject.type;
            // Setting allSpecified makes the SOAP serializer send the all flag. With all set to
            // true, every property of the object's type is requested.
            propSpec.all = true;
            propSpec.allSpecified = true;

            var filterSpec = new PropertyFilterSpec() { propSet = new[] { propSpec }, objectSet = new[] { objSpec } };
            m_VimContent = m_Connection.SoapService.RetrieveProperties(m_Connection.VimSic.propertyCollector, new[] { filterSpec }, null, null);
        }

        public void Reload(string i_Path)
        {
            // Wraps the single path in a one-element array so that both overloads build the same
            // request shape.
            this.Reload(new string[] { i_Path });
        }

        public void Reload(string[] i_PathSet)
        {
            var objSpec = new ObjectSpec();
            objSpec.obj = m_VimObject;

            var propSpec = new PropertySpec();
            propSpec.type = m_VimObject.type;
            // With all false, only the paths in i_PathSet come back. The object's own type is used
            // as the spec type.
            propSpec.all = false;
            propSpec.allSpecified = true;
            propSpec.pathSet = i_PathSet;

            var filterSpec = new PropertyFilterSpec() { propSet = new[] { propSpec }, objectSet = new[] { objSpec } };
            m_VimContent = m_Connection.SoapService.RetrieveProperties(m_Connection.VimSic.propertyCollector, new[] { filterSpec }, null, null);
        }

        public ObjectContent[] Contents
        {
            get
            {
                return m_VimContent;
            }
        }

        public ObjectContent Content
        {
            get
            {
                // Only the first entry is returned, since each request names exactly one object.
                // The result is null when nothing was loaded or the server returned no match.
                if (m_VimContent == null || m_VimContent.Length == 0)
                    return null;

                return m_VimContent[0];
            }
        }
    }
}
