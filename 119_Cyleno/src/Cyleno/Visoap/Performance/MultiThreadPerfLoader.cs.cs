/*
 * Splits the monitored objects into groups of hosts and their VMs, queries performance data for
 * every group on separate threads, and merges the results. HostGroups builds the groups, keeping a
 * cluster's hosts together. Each group yields two QueryRunner threads, one for its VMs and one for
 * its hosts. All threads share one QueryResult, which collects metrics under a lock. The caller
 * blocks in waitAll until every runner's event is set, then rethrows the first stored error in
 * runner order or returns the merged array, whose order follows thread completion rather than
 * group order.
 */
using System;
using System.Collections.Generic;
using _PerfHelperAPI;
using System.Threading;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap.Performance
{
    internal class MultiThreadPerfLoader : PerfLoaderBase
    {
        public MultiThreadPerfLoader( CSoapConnection soapConn, Dictionary< int, CounterInfo > i_Vim2MonitorCounterMap, int i_MaxEntitiesInPerfQuery )
            : base( soapConn, i_Vim2MonitorCounterMap, i_MaxEntitiesInPerfQuery )
        {            
        }
        
        /// <summary>
        /// All runners are started before any waiting, so the queries for every group run at the
        /// same time; there are two runners per group, which sets the list capacities.
        /// </summary>
        public override PerfEntityMetricBase[] LoadRealtimeMetrics( IList<MonitoringObject> i_Objects, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal )
        {
            QueryResult result = new QueryResult();
            HostGroups groups = new HostGroups( i_Objects );

            List<QueryRunner> runners = new List< QueryRunner >( groups.Groups.Count * 2 );
            List< WaitHandle > waitHandles = new List< WaitHandle >( groups.Groups.Count * 2 );
            foreach( HostGroups.Group gr in groups.Groups )
            {
                // VMs and hosts go to separate queries even within one group, and a group with no
                // VMs still gets a runner with an empty list.
                LoadParams loadParams = new LoadParams( gr.VMs, result, i_StartTimeLocal, i_EndTimeLocal );
                QueryRunner runner = new QueryRunner( doLoadRealtime, loadParams );
                runners.Add( runner );
                waitHandles.Add( runner.WaitHandle );
                runner.Run();

                loadParams = new LoadParams( gr.Hosts, result, i_StartTimeLocal, i_EndTimeLocal );
                runner = new QueryRunner( doLoadRealtime, loadParams );
                runners.Add( runner );
                waitHandles.Add( runner.WaitHandle );
                runner.Run();
            }
            // Blocks until every runner has signalled, whether it succeeded or failed, so no
            // thread is still writing into result when it is read below.
            waitAll( waitHandles.ToArray() );

            // Errors are checked only after all threads finish; the first failing runner in
            // creation order is thrown, and other errors and the metrics already collected are
            // discarded.
            foreach( QueryRunner runner in runners )
            {
                if( runner.Error != null )
                {
                    throw runner.Error;
                }
            }

            return result.Result;
        }

        /// <summary>
        /// Same flow as LoadRealtimeMetrics, except that each LoadParams carries i_Interval and the
        /// runners call doLoadHistorical.
        /// </summary>
        public override PerfEntityMetricBase[] LoadHistoricaMetrics( IList<MonitoringObject> i_Objects, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal, int i_Interval )
        {
            QueryResult result = new QueryResult();
            HostGroups groups = new HostGroups( i_Objects );

            List<QueryRunner> runners = new List< QueryRunner >( groups.Groups.Count * 2 );
            List< WaitHandle > waitHandles = new List< WaitHandle >( groups.Groups.Count * 2 );
            foreach( HostGroups.Group gr in groups.Groups )
            {
                LoadParams loadParams = new LoadParams( gr.VMs, result, i_StartTimeLocal, i_EndTimeLocal, i_Interval );
                QueryRunner runner = new QueryRunner( doLoadHistorical, loadParams );
                runners.Add( runner );
                waitHandles.Add( runner.WaitHandle );
                runner.Run();

                loadParams = new LoadParams( gr.Hosts, result, i_StartTimeLocal, i_EndTimeLocal, i_Interval );
                runner = new QueryRunner( doLoadHistorical, loadParams );
                runners.Add( runner );
                waitHandles.Add( runner.WaitHandle );
                runner.Run();
            }
            waitAll( waitHandles.ToArray() );

            foreach( QueryRunner runner in runners )
            {
                if( runner.Error != null )
                {
                    throw runner.Error;
                }
            }

            return result.Result;
        }
        /// <summary>
        /// Polls instead of blocking: each pass tests the handles with a zero timeout, stops at the
        /// first unsignalled one and sleeps 10 ms, and the loop ends only after a pass in which all
        /// handles are set, followed by one last sleep.
        /// </summary>
        protected void waitAll( WaitHandle[] i_Handles )
        {
            bool resultOK = false;
            while( !resultOK )
            {
                resultOK = true;
                foreach( WaitHandle handle in i_Handles )
                {
                    if( !handle.WaitOne( 0, false ) )
                    {
                        resultOK = false;
                        break;
                    }
                }

                Thread.Sleep( 10 );
            }
        }

        /// <summary>
        /// Runs on a runner thread and writes only to the shared QueryResult; any exception
        /// propagates to QueryRunner, which stores it.
        /// </summary>
        protected void doLoadRealtime( LoadParams i_Params )
        {
            PerfEntityMetricBase[] metrics = loadRealtimeMetricsImpl( i_Params.Objects, i_Params.StartTime, i_Params.EndTime );

            i_Params.Result.Add( metrics );
        }

        protected void doLoadHistorical( LoadParams i_Params )
        {
            PerfEntityMetricBase[] metrics = loadHistoricalMetricsImpl( i_Params.Objects, i_Params.StartTime, i_Params.EndTime, i_Params.Interval );

            i_Params.Result.Add( metrics );
        }

        #region HostGroups
        protected class HostGroups
        {
            protected const int m_MaxGroupSize = 15;

            /// <summary>
            /// Maps each grouped host entity to its group; it is used to skip hosts already placed
            /// through a cluster and to find a VM's group.
            /// </summary>
            protected Dictionary< IMoRef, Group > m_HostsLookup;
            protected List< Group > m_Groups = new List< Group >(); 
            
            public HostGroups( IList<MonitoringObject> i_Objects )
            {
                List< MonitoringObject > clusters = getObjects( i_Objects, "ClusterComputeResource" );
                List< MonitoringObject > hosts = getObjects( i_Objects, "HostSystem" );
                List< MonitoringObject > standaloneVMs = getObjects( i_Objects, "VirtualMachine" );
                
                // Lookups go through this comparer, so the MoRef built from a VM's host reference
                // can match the host entity stored by addHostToGroup.
                m_HostsLookup = new Dictionary<IMoRef, Group>( hosts.Count, new MoRefEqualityComparer() );
                foreach( MonitoringObject cluster in clusters )
                {
                    // All hosts of a cluster go into one group. Example: clusters of 10 and 8
                    // hosts give group A with 10 and, since 10 + 8 > 15, a new group B with 8; a
                    // later lone host fits in A (10 + 1 <= 15). A cluster with more than 15 hosts
                    // gets a new group that exceeds the limit.
                    List<MonitoringObject> clusterHosts = getClusterHosts( i_Objects, cluster );
                    if( clusterHosts.Count == 0 )
                    {
                        continue;
                    }
                    Group group = findGroup( clusterHosts.Count );
                    foreach( MonitoringObject host in clusterHosts )
                    {
                        addHostToGroup( group, host );
                    }
                }
                // Hosts already placed with their cluster are skipped, and the rest are added one
                // at a time to the first group with room.
                foreach( MonitoringObject host in hosts )
                {
                    if( !m_HostsLookup.ContainsKey( host.Entity ) )
                    {
                        addHostToGroup( findGroup( 1 ), host );
                    }
                }

                // A VM is kept only if its host entity was grouped above; VMs whose host is not
                // among i_Objects are in no group and are never queried.
                foreach( MonitoringObject vm in standaloneVMs )
                {
                    Group ownerHostGroup;
                    if( m_HostsLookup.TryGetValue( new MoRef( ((VirtualMachine)vm.Entity).Host ), out ownerHostGroup ) )
                    {
                        ownerHostGroup.VMs.Add( vm );
                    }
                }
            }

            public IList<Group> Groups
            {
                get { return m_Groups.AsReadOnly(); }
            }
            /// <summary>
            /// First fit: returns the earliest group that can take i_Count more hosts, otherwise
            /// appends a new group, which the callers fill right away.
            /// </summary>
            private Group findGroup( int i_Count )
            {
                foreach( Group gr in m_Groups )
                {
                    if( gr.Hosts.Count + i_Count <= m_MaxGroupSize )
                    {
                        return gr;
                    }
                }
                Group res = new Group();
                m_Groups.Add( res );
                return res;
            }

            private List< MonitoringObject> getObjects( IList<MonitoringObject> i_Objects, string i_Type )
            {
                List< MonitoringObject > res = new List<MonitoringObject>();
                foreach( MonitoringObject monObj in i_Objects )
                {
                    if( monObj.Entity.MoRefType == i_Type )
                    {
                        res.Add( monObj );
                    }
                }
                return res;
            }
            private List<MonitoringObject> getClusterHosts( IList<MonitoringObject> i_Objects, MonitoringObject i_Cluster )
            {
                List<MonitoringObject> res = new List<MonitoringObject>();

                foreach( MonitoringObject monObj in i_Objects )
                {
                    if( ( monObj.Entity.MoRefType == "HostSystem" ) && MoRefEqualityComparer.IsEqual(((HostSystem)monObj.Entity).Parent, i_Cluster.Entity ))
                    {
                        res.Add( monObj );
                    }
                }
 
                return res;
            }
            /// <summary>
            /// The indexer overwrites an existing entry, so a host added twice maps to its last
            /// group while still sitting in the earlier group's Hosts list.
            /// </summary>
            private void addHostToGroup( Group i_Group, MonitoringObject i_Host )
            {
                i_Group.Hosts.Add( i_Host );
                m_HostsLookup[ i_Host.Entity ] = i_Group;
            }

            public class Group
            { 
                public readonly List< MonitoringObject > Hosts = new List<MonitoringObject>();
                public readonly List< MonitoringObject > VMs = new List<MonitoringObject>();
            }
        }
        #endregion 
        #region QueryResult
        /// <summary>
        /// Collects metrics from all runner threads; Add locks the list, and Result is read only
        /// after every thread has finished.
        /// </summary>
        protected class QueryResult
        {
            public void Add( PerfEntityMetricBase[] i_NewResults )
            {
                lock( m_Result )
                {
                    // Capacity grows by the batch size first, so the loop adds without repeated
                    // reallocation.
                    m_Result.Capacity += i_NewResults.Length;
                    foreach( PerfEntityMetricBase metrics in i_NewResults )
                    {
                        m_Result.Add( metrics );
                    }
                }
            }

            public PerfEntityMetricBase[] Result
            {
                get { return m_Result.ToArray(); }
            }
            protected List<PerfEntityMetricBase> m_Result = new List<PerfEntityMetricBase>();
        }
        #endregion
        #region LoadParam
        protected class LoadParams
        {
            public readonly QueryResult Result;
            public readonly IList< MonitoringObject > Objects;
            public readonly DateTime StartTime;
            public readonly DateTime EndTime;
            public readonly int Interval;

            public LoadParams( IList< MonitoringObject > i_Objects, QueryResult i_Result, DateTime i_StartTime, DateTime i_EndTime )
            {
                Result = i_Result;
                Objects = i_Objects;
                StartTime = i_StartTime;
                EndTime = i_EndTime;
                Interval = 0;
            }

            public LoadParams( IList< MonitoringObject > i_Objects, QueryResult i_Result, DateTime i_StartTime, DateTime i_EndTime, int i_Interval )
            {
                Result = i_Result;
                Objects = i_Objects;
                StartTime = i_StartTime;
                EndTime = i_EndTime;
                Interval = i_Interval;
            }
        }
        #endregion
        #region QueryRunner
        /// <summary>
        /// Runs one routine on a new thread and records its outcome; Error is meaningful only after
        /// WaitHandle is set.
        /// </summary>
        protected class QueryRunner
        {
            public delegate void RoutineDelegate( LoadParams i_Params );

            protected LoadParams m_Params;
            protected RoutineDelegate m_Routine;
            protected Exception m_Error;
            protected ManualResetEvent m_CompleteEvent = new ManualResetEvent( false );

            public QueryRunner( RoutineDelegate i_Routine, LoadParams i_Params )
            {
                m_Routine = i_Routine;
                m_Params = i_Params;
            }

            public void Run()
            {
                Thread thd = new Thread( new ThreadStart( daemon ) );
                thd.Start();
            }

            /// <summary>
            /// Every exception is caught and stored instead of escaping the thread, and the event
            /// is set in finally so waiters are released whether the routine succeeded or failed.
            /// </summary>
            private void daemon()
            {
                try
                {
                    m_Routine( m_Params );
                }
                catch( Exception ex )
                {
                    m_Error = ex;
                }
                finally
                {
                    m_CompleteEvent.Set();
                }
            }

            public Exception Error
            {
                get { return m_Error; }
            }

            public WaitHandle WaitHandle
            {
                get { return m_CompleteEvent; }
            }
        }
        #endregion
    }
}
