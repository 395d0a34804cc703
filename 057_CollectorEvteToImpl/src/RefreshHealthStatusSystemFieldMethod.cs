/*
 * Asks the data provider to refresh host health status. Set stores a list of host moref values,
 * and Invoke then sends one refresh request per value, each with a HostSystem moref, or a single
 * request with null when no list was set or it is empty. Each request opens or reuses a session
 * from the shared ConnectionManager. The error info arrays the provider returns are discarded, and
 * Invoke always returns null.
 */
using System;

namespace Collector.EvteTo.Impl
{
    using Api = MelneRio.DataProvider.Api;

    /// <summary>
    /// Meta-collector for refreshing health status
    /// </summary>
    internal class RefreshHealthStatusSystemFieldMethod
        : FieldMethod
    {
        #region Fields
        /// <summary>
        /// Stays null until Set is called with a string array.
        /// </summary>
        private string[] m_HostMorefValues = null;
        #endregion

        #region Constructor
        public RefreshHealthStatusSystemFieldMethod(ConnectionManager i_Connection)
            : base(i_Connection)
        {

        }
        #endregion


        #region FieldMethod overrided members

        public override object Invoke()
        {
            if (m_HostMorefValues != null && m_HostMorefValues.Length > 0)
            {
                foreach (string value in m_HostMorefValues)
                {
                    Api.IMoRef hostMoref = new Api.MoRef();
                    hostMoref.Type = "HostSystem";
                    hostMoref.Value = value;

                    // One request per host, each on a session obtained anew from the connection
                    // manager.
                    m_Connection.GetOrCreateSession().Exec<Api.IHostErrorInfo[]>(x => ((Api.EntityInterfaces.IEntityManagerEvteto)x.EntityManager).RefreshHealthStatusSystem(hostMoref));
                }
            }
            else
            {
                m_Connection.GetOrCreateSession().Exec<Api.IHostErrorInfo[]>(x => ((Api.EntityInterfaces.IEntityManagerEvteto)x.EntityManager).RefreshHealthStatusSystem(null));
            }

            return null;
        }

        public override void Set(string name, object value)
        {
            // The name is ignored; a value that is not a string array clears the list, so Invoke
            // falls back to the single null request.
            m_HostMorefValues = value as string[];
        }
        #endregion
    }
}
