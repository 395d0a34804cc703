/*
 * ResourceRoolResourceUsage copies the unreservedForPool and overallUsage figures of a
 * ResourcePoolResourceUsage into a read-only snapshot behind IRpResourceUsage, taking both values
 * once at construction.
 */
using _PerfHelperAPI;

using Exception = System.Exception;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class ResourceRoolResourceUsage : IRpResourceUsage
    {
        protected long m_UnreservedForPool;
        protected long m_Usage;

        public ResourceRoolResourceUsage( ResourcePoolResourceUsage i_Source )
        {
            m_UnreservedForPool = i_Source.unreservedForPool ;
            m_Usage = i_Source.overallUsage ;
        }

        public long UnreservedForPool
        {
            get
            {
                return m_UnreservedForPool;
            }
        }

        public long Usage
        {
            get
            {
                return m_Usage;
            }
        }
    }
}
