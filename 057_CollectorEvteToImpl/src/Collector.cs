/*
 * Exposes the collector's pools and network security policy as a COM-visible ICollector and tracks
 * a collector-level state reported through CollectorStateChanged. The constructor creates each
 * pool, giving the task pool a reference back to this collector, and stores the NetSecPolicy
 * object in the property bag under net_sec_policy so it can also be reached by name. Start only
 * records Running and raises the event, while Stop first stops each task in the task pool and then
 * records Stopped.
 */
using System.Collections;
using System.Runtime.InteropServices;
using MelneRio.Collector;
using MelneRio.DataProvider.caldeRex;
using MelneRio.NetSec;

namespace Collector.EvteTo.Impl
{
    /// <summary>
    /// Implementation of caldeRex Collector
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("158DA2E4-E90C-43CB-8941-1357B93DFE7D")]
    public class Collector : ICollector, IProperties
    {
        #region Internal logic

        const string m_PropNameNetSecPolicy = "net_sec_policy";

        readonly IPropertiesImpl    m_PropertiesImpl = new();
        /// <summary>
        /// Volatile so State reads the latest value written by Start or Stop from another thread.
        /// </summary>
        volatile ECollectorState    m_State;
        private IClassPool          m_ClassPool = (IClassPool)new CollectorEvteToImmutable.ClassPoolClass();
        HostPool                    m_HostPool;
        UserPool                    m_UserPool;
        TaskPool                    m_TaskPool;
        ResourcePool                m_ResourcePool;
        MelneRio.NetSec.NetSecPolicy m_NetSecPolicy = new();
        #endregion

        #region ICollector

        public IHostPool HostPool => m_HostPool;

        public IUserPool UserPool => m_UserPool;

        public IResourcePool ResourcePool => m_ResourcePool;

        public ITaskPool TaskPool => m_TaskPool;

        public IClassPool ClassPool => m_ClassPool;

        public IConcurrencyGroupPool ConcurrencyGroupPool => throw new NotSupportedException();

        public INetSecPolicy NetSecPolicy => m_NetSecPolicy;

        public Collector()
        {
            m_HostPool = new HostPool();
            m_UserPool = new UserPool();
            m_TaskPool = new TaskPool(this);
            m_ResourcePool = new ResourcePool();
            m_State = ECollectorState.Initial;
            // The same policy instance is returned by NetSecPolicy and by the property bag, so a
            // change made through one is seen through the other.
            m_PropertiesImpl[m_PropNameNetSecPolicy] = m_NetSecPolicy;
        }

        public void Dispose()
        {
        }

        #region ICollectorImpl

        public event CollectorStateDelegate? CollectorStateChanged;

        public void Restart()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Records the state and raises CollectorStateChanged; collections are started through their own Run, not from here.
        /// </summary>
        public void Start()
        {
            m_State = ECollectorState.Running;
            CollectorStateChanged?.Invoke(m_State);
        }

        public void Stop()
        {
            // Each pool entry is cast to ITaskImpl; an entry that does not implement it throws
            // before the state changes to Stopped.
            foreach (var x in m_TaskPool)
                ((ITaskImpl)x).Stop();
            m_State = ECollectorState.Stopped;
            CollectorStateChanged?.Invoke(m_State);
        }

        public void Suspend()
        {
            throw new NotImplementedException();
        }

        public void Terminate()
        {
            throw new NotImplementedException();
        }

        public ECollectorState State()
        {
            return m_State;
        }

        #endregion

        #endregion

        #region IProperties
        /// <summary>
        /// Property access is passed to the same bag that holds the net_sec_policy entry set in the
        /// constructor.
        /// </summary>
        IEnumerator IProperties.GetEnumerator() => m_PropertiesImpl.GetEnumerator();

        object? IProperties.this[string i_Name]
        {
            get => m_PropertiesImpl[i_Name];
            set => m_PropertiesImpl[i_Name] = value;
        }
        #endregion
    }
}
