/*
 * Builds lower-cased group names for host and datastore performance groups, each reporting a fixed
 * Condition value of 1 or 2.
 */
namespace DBReporter
{
    public class HostPerformanceGroup : IContainerGroupInfo
    {
        private string m_Name;

        public HostPerformanceGroup(string server, string host)
        {
            // For example, server "VC1" and host "Esx01" give "vc1_esx01". A null argument throws.
            m_Name = server.ToLower() + "_" + host.ToLower();
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public int Condition
        {
            get
            {
                return 1;
            }
        }
    }

    public class DatastorePerformanceGroup : IContainerGroupInfo
    {
        private string m_Name;

        public DatastorePerformanceGroup(string server)
        {
            // The single server name appears on both sides of the underscore, so "VC1" gives
            // "vc1_vc1".
            m_Name = server.ToLower() + "_" + server.ToLower();
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public int Condition
        {
            get
            {
                return 2;
            }
        }
    }
}
