/*
 * Implements a task that owns a pool of collections keyed by Guid, where adding an existing key
 * throws. Deploy maps a resource name to a new collection built on the task's single connection
 * manager and registers it. Run and Stop then act on every registered collection, logging
 * per-collection failures and carrying on. The constructor opens a session at once to store the
 * server's about data as the "connection.about" property, and the method table is built on the
 * same connection. AddTenant returns a separate TenantTask that impersonates a local user through
 * the current session and keeps its own state and events.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MelneRio.Collector;
using MelneRio.DataProvider.Api;
using MelneRio.NetSec;

namespace Collector.EvteTo.Impl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(MelneRio.Collector.ITask))]
    [ComSourceInterfaces(typeof(MelneRio.Collector.ITaskEvents))]
    public class ITaskImpl : PoolBase<Guid, MelneRio.Collector.ICollection>, MelneRio.Collector.IProperties, MelneRio.Collector.ITask, MelneRio.Collector.IDeploymentTarget, IEnumerable, IMethods
    {
        private static readonly LogCategory m_Log = new LogCategory("Task");
        #region ITask
        
        private readonly ConnectionManager m_Connection;
        private readonly Collector m_Collector;
        private readonly IPropertiesImpl m_PropertiesImpl = new IPropertiesImpl();
        private readonly IRecord m_About;
        private readonly Methods m_Methods;
        /// <summary>
        /// Refresh interval passed to the incremental topology collection: one minute.
        /// </summary>
        private readonly TimeSpan m_EsxTopologyUpdateInterval = new TimeSpan(0, 1, 0);

        public Guid Id
        {
            get;
            private set;
        }

        public ETaskState State
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public Host HostImpl
        {
            get; private set;
        }

        public Guid Host
        {
            get
            {
                return HostImpl.Id;
            }
        }

        public User UserImpl
        {
            get; private set;
        }

        public Guid User
        {
            get
            {
                return UserImpl.Id;
            }
        }

        /// <summary>
        /// Read from the owning collector on each access rather than stored per task.
        /// </summary>
        public INetSecPolicy NetSecPolicy
        {
            get
            {
                return m_Collector.NetSecPolicy;
            }
        }

        public event TaskStateDelegate StateChanged
        {
            add
            {
                throw new NotSupportedException();
            }

            remove
            {
                throw new NotSupportedException();
            }
        }

        public event CollectionAddedDelegate CollectionAdded
        {
            add
            {
                throw new NotSupportedException();
            }

            remove
            {
                throw new NotSupportedException();
            }
        }

        public event CollectionRemovedDelegate CollectionRemoved
        {
            add
            {
                throw new NotSupportedException();
            }

            remove
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// base(false) makes the pool reject duplicate ids. The connection manager must exist
        /// before the about query and before Methods, because both use it.
        /// </summary>
        public ITaskImpl(Collector i_Collector, Guid i_Id, Host i_Host, User i_User) 
            : base(false)
        {
            m_Collector = i_Collector;

            Id = i_Id;
            HostImpl = i_Host;
            UserImpl = i_User;            

            m_Connection = new ConnectionManager(this);
            var about = m_Connection.GetOrCreateSession().GetAbout();

            ObjectConverter objectConverter = new ObjectConverter();
            m_About = objectConverter.ObjectToRecord(about);

            ((IProperties)this)["connection.about"] = m_About;

            m_Methods = new Methods(m_Connection);
        }

        /// <summary>
        /// Swaps in the user found in the collector's user pool, then logs the connection out
        /// without throwing, and returns the previous user's id.
        /// </summary>
        public Guid SwitchUser(Guid i_UserId)
        {
            Guid old_user_id = UserImpl.Id;
            UserImpl = (User)m_Collector.UserPool[i_UserId];
            m_Connection.LogoutNoThrow();
            return old_user_id;
        }

        public void Run(object serviceController)
        {
            // Enumerates this task's pool values, so every deployed collection is started. One
            // that throws is logged by name and the rest still run.
            foreach(MelneRio.Collector.ICollection iCollection in this)
            {
                try
                {
                    iCollection.Run();
                }
                catch(Exception ex)
                {
                    m_Log.Error(ex, "Failed to run collection " + getNameNoThrow(iCollection));
                }
            }
        }

        public void Stop()
        {
            // collect all tasks to make sure all parts starts working together
            var tasks = new List<System.Threading.Tasks.Task>();
            foreach (MelneRio.Collector.ICollection iCollection in this)
            {
                try
                {
                    // CollectionBase instances are stopped asynchronously so they wind down in
                    // parallel; any other collection is stopped by a direct Stop call before the
                    // loop moves on.
                    if (iCollection is CollectionBase iBaseCollection)
                    {
                        tasks.Add(iBaseCollection.StopAsync());
                    }
                    else 
                    {
                        iCollection.Stop();
                    }
                }
                catch(Exception ex)
                {
                    m_Log.Error(ex, "Failed to stop collection " + getNameNoThrow(iCollection));
                    continue;
                }
            }

            // Waiting starts only after every stop has begun. Wait rethrows a faulted stop as
            // AggregateException, which ends Stop before later tasks are waited on.
            foreach(var iTask in tasks)
            {
                iTask.Wait();
            }
        }
        #endregion

        #region IDeploymentTarget

        /// <summary>
        /// Each case creates its collection with Guid.NewGuid and registers it under that Id, which
        /// keeps pool keys distinct. An unrecognised name throws ArgumentException.
        /// </summary>
        public MelneRio.Collector.ICollection Deploy(string resource)
        {
            switch (resource)
            {
                case "topology":
                     {
                        var collection = new TopologyCollection(m_EsxTopologyUpdateInterval, Guid.NewGuid(), m_Connection);
                        return createImpl(collection.Id, collection);
                    }
                case "topology_nonincremental":
                    {
                        // Non-incremental topology gets TimeSpan.MinValue as its interval instead
                        // of the one-minute value.
                        var collection = new TopologyCollectionNonIncremental(TimeSpan.MinValue, Guid.NewGuid(), m_Connection);
                        return createImpl(collection.Id, collection);
                    }  
                case "performance":
                    {
                        // Registers two collections: the target collection that
                        // PerformanceCollection is built on, also reachable through the latter's
                        // "__perfTargetCollection" property, and the performance collection
                        // itself. Only the performance collection is returned, but Run and Stop
                        // enumerate both.
                        var perfTargetCollection = new PerfTargetCollection();
                        var perfCollection = new PerformanceCollection(perfTargetCollection, Guid.NewGuid(), m_Connection);
                        ((IProperties)perfCollection)["__perfTargetCollection"] = perfTargetCollection;                       
                        createImpl(perfTargetCollection.Id, perfTargetCollection);
                        return createImpl(perfCollection.Id, perfCollection);
                    }                        
                case "events":
                    {
                        var collection = new EventCollection(Guid.NewGuid(), m_Connection);
                        return createImpl(collection.Id, collection);
                    }

                case "events_nonincremental":
                    {
                        var collection = new EventCollectionNonIncremental(Guid.NewGuid(), m_Connection);
                        return createImpl(collection.Id, collection);
                    }
                default:
                    throw new ArgumentException($"Unknown resource '{resource}'");
            }
        }

        /// <summary>
        /// Yields the registered collections; Run and Stop iterate the task through this.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return getValueEnumerator();
        }

        public void Remove(Guid id)
        {
            // Drops the collection from the pool without stopping it; an unknown id is ignored.
            remove(id);
        }

        #endregion

        /// <summary>
        /// Produces a name for log messages without throwing. A null collection gives "&lt;object
        /// is unset&gt;", a throwing Name getter is logged and gives "&lt;error&gt;", and a null or
        /// empty name gives "&lt;empty&gt;".
        /// </summary>
        private string getNameNoThrow(MelneRio.Collector.ICollection i_Obj)
        {
            string name = string.Empty;
            try
            {
                name = i_Obj != null ? i_Obj.Name : "<object is unset>";
            }
            catch (Exception e)
            {
                m_Log.Error(e, "Failed to get name");
                name = "<error>";
            }
            if (string.IsNullOrEmpty(name))
            {
                name = "<empty>";
            }

            return name;
        }

        /// <summary>
        /// The tenant task is not added to this task's pool, so Run, Stop and Remove here never
        /// reach it. It is bound to whatever session is current at this call.
        /// </summary>
        public MelneRio.Collector.ITask AddTenant(Host i_Host, User i_User)
        {
            return new TenantTask(i_Host, i_User, m_Connection.CurrentSession);
        }

        /// <summary>
        /// Task for one tenant that stays Stopped until Run impersonates the local user and moves
        /// it to Running or Error. Its collection and deployment members are not supported.
        /// </summary>
        [ComSourceInterfaces(typeof(ITaskEvents))]
        public class TenantTask : IProperties, MelneRio.Collector.ITask, IDeploymentTarget, IEnumerable
        {
            public Guid Id { get; private set; } = Guid.NewGuid();

            /// <summary>
            /// Property names: the local name must be set through "tenant:local" before Run, and
            /// the impersonated user is read back through "tenant:handler".
            /// </summary>
            private const string m_local_property = "tenant:local";
            private const string m_tenant_property = "tenant:handler";
            private readonly Host m_host;
            private readonly User m_user;
            private readonly ConnectionManager.Session m_session;
            private MelneRio.DataProvider.Api.EntityInterfaces.ILocalUser m_tenant;

            private string m_local;

            public TenantTask(Host i_Host, User i_User, ConnectionManager.Session i_Session)
            {
                m_host = i_Host;
                m_user = i_User;
                m_session = i_Session;
                State = ETaskState.Stopped;
                StateChanged?.Invoke(Id, State, null);
            }

            public ETaskState State { get; private set; }

            public Guid Host => m_host.Id;

            public Guid User => m_user.Id;
            #region ITask
            public event TaskStateDelegate StateChanged;

            public event CollectionAddedDelegate CollectionAdded;
            public event CollectionRemovedDelegate CollectionRemoved;

            public MelneRio.Collector.ICollection Deploy(string resource)
            {
                throw new NotSupportedException();
            }

            public void Remove(Guid id)
            {
                throw new NotSupportedException();
            }

            public Guid SwitchUser(Guid User)
            {
                throw new NotSupportedException();
            }

            public IEnumerator GetEnumerator()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Acts only when Running: it logs the tenant out, drops it and reports Stopped. In
            /// Stopped or Error state it does nothing.
            /// </summary>
            public void Stop()
            {
                if (State == ETaskState.Running)
                {
                    // logout //
                    m_tenant?.Logout();
                    m_tenant = null;

                    State = ETaskState.Stopped;
                    StateChanged?.Invoke(Id, State, null);
                }
            }

            public void Run(object serviceController)
            {
                try
                {
                    m_tenant = m_session.Exec((service) =>
                    {
                        // The entity manager reached through the session must be the kind that
                        // supports impersonation.
                        if (service.EntityManager is MelneRio.DataProvider.Api.EntityInterfaces.IEntityManagerEvteto emEvteto)
                        {
                            string host = m_host.Name;
                            int index = host.IndexOf(':');
                            // Strips a port suffix from the host name: "vc01:443" gives "vc01",
                            // and a name without ':' is used as is.
                            string address = index < 0 ? host : host.Substring(0, index);
                            return emEvteto.ImpersonateLocalVCUser(m_local, address, m_user.Name, m_user.Password);
                        }
                        else
                        {
                            // Impersonation only works with the EvteTo entity manager; any other
                            // kind fails here.
                            throw new ArgumentException();
                        }
                    });
                }
                finally
                {
                    // Runs even when Exec throws. The state becomes Running only if an
                    // impersonated user was obtained, otherwise Error, and StateChanged fires
                    // before any exception propagates.
                    State = m_tenant != null ? ETaskState.Running : ETaskState.Error;
                    StateChanged?.Invoke(Id, State, null);
                }
            }
            #endregion

            #region IProperties
            object IProperties.this[string name]
            {
                get
                {
                    // Only the tenant handle can be read; it is null before a successful Run and
                    // after Stop. Any other name throws ArgumentException.
                    if (name == m_tenant_property)
                    {
                        return m_tenant;
                    }
                    else
                    {
                        throw new ArgumentException("invalid property");
                    }
                }
                set
                {
                    // Setting any other name is silently ignored. A non-string value for
                    // "tenant:local" throws InvalidCastException.
                    if (name == m_local_property)
                        m_local = (string)value;
                }
            }

            System.Collections.IEnumerator IProperties.GetEnumerator()
            {
                throw new NotSupportedException();
            }
            #endregion

            #region IDeploymentTarget
            Guid IDeploymentTarget.Uid
            {
                get
                {
                    throw new NotSupportedException();
                }
            }

            string IDeploymentTarget.Name
            {
                get
                {
                    throw new NotSupportedException();
                }
            }

            EDeploymentTarget IDeploymentTarget.TargetType
            {
                get
                {
                    throw new NotSupportedException();
                }
            }

            object IDeploymentTarget.Deploy(object Resource, IDeploymentData data)
            {
                throw new NotSupportedException();
            }
            #endregion
        }

        #region IProperties

        /// <summary>
        /// Property enumeration and access are delegated to a private IPropertiesImpl store.
        /// </summary>
        IEnumerator IProperties.GetEnumerator()
        {
            return m_PropertiesImpl.GetEnumerator();
        }

        object IProperties.this[string i_Name]
        {
            get
            {
                return m_PropertiesImpl[i_Name];
            }

            set
            {
                m_PropertiesImpl[i_Name] = value;
            }
        }

        #endregion

        #region IMethods

        /// <summary>
        /// Method lookup and enumeration go to the Methods table built on this task's connection.
        /// </summary>
        IEnumerator IMethods.GetEnumerator()
        {
            return m_Methods.GetEnumerator();
        }

        IFieldMethod IMethods.Method(string name)
        {
            return m_Methods.Method(name);
        }

        #endregion

        #region IDeploymentTarget

        /// <summary>
        /// The deployment-target identity and the generic Deploy are not supported; collections are
        /// deployed through Deploy(string).
        /// </summary>
        Guid IDeploymentTarget.Uid
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        string IDeploymentTarget.Name
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        EDeploymentTarget IDeploymentTarget.TargetType
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        object IDeploymentTarget.Deploy(object Resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Holds no state, and its constructor does nothing.
    /// </summary>
    internal class TplTaskManager
    {
        public TplTaskManager()
        {
        }
    }
}
