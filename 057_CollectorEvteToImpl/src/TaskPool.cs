/*
 * Keeps the collector's tasks in a Guid-keyed pool and creates them on request. Deploy looks up
 * the host and user in the collector's pools. It then either builds a new ITaskImpl or, for the
 * tenant resource, asks the first ITaskImpl already in the pool to add a tenant task. Each task is
 * registered under its own Id. Tenant tasks are also watched so that a state change can take them
 * out of the pool through Remove.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NLog;
using MelneRio.Collector;
using MelneRio.Collector.Interfaces;
using MelneRio.NetSec;

namespace Collector.EvteTo.Impl
{
   [Guid("8B6ED98D-50A5-4153-86D3-B025BF378EE4")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   class TaskPool : PoolBase<Guid, ITask>, ITaskPool
   {
      public event TaskAddedDelegate TaskAdded;
      public event TaskRemovedDelegate TaskRemoved;

      /// <summary>
      /// Owning collector whose HostPool and UserPool supply the host and user for every Deploy
      /// call.
      /// </summary>
      private Collector m_Collector = null;
      /// <summary>
      /// Resource name that switches Deploy from creating a new main task to adding a tenant under
      /// an existing one.
      /// </summary>
      private const string m_tenant_task = "tenant";
      public TaskPool(Collector i_Collector) : base(false)
      {
         m_Collector = i_Collector;
      }

      public bool Contains(Guid id)
      {
         throw new NotImplementedException();
      }
      public ITask At(Guid id)
      {
         throw new NotImplementedException();
      }
      public ITask Deploy(string i_Resource, Guid i_HostId, Guid i_UserId, ETaskFeature feature)
      {
         // Pool entries are cast to the concrete Host and User types, so an entry of any other
         // type throws InvalidCastException here.
         Host host = (Host)m_Collector.HostPool[i_HostId];
         User user = (User)m_Collector.UserPool[i_UserId];
         ITask t = null;

         if(i_Resource == m_tenant_task)
         {
            // Only the first ITaskImpl met while enumerating becomes the parent, because the
            // return inside the loop ends the search there.
            foreach(object obj in this)
            {
               ITaskImpl task = obj as ITaskImpl;
               if(task != null)
               {
                  t = task.AddTenant(host, user);
                  // The tenant is registered under its own Id before the handler is attached, so
                  // Remove in Task_StateChanged finds it by that Id.
                  createImpl(t.Id, t);
                  t.StateChanged += new TaskStateDelegate(Task_StateChanged);
                  return t;
               }
            }

            // Reached when the pool holds no ITaskImpl at all, for example when it is still empty.
            throw new ArgumentException("Main task must be created first");
         }

         // Non-tenant tasks get a fresh Guid and, unlike tenant tasks, no StateChanged handler.
         t = new ITaskImpl(m_Collector, Guid.NewGuid(), host, user);
         createImpl(t.Id, t);

         return t;
      }

      /// <summary>
      /// Drops the task from the pool by id whenever the reported state is anything other than
      /// Canceled.
      /// </summary>
      void Task_StateChanged(Guid task_id, ETaskState state, IStateDescription description)
      {
         if(ETaskState.ETaskState_Canceled != state)
         {
            Remove(task_id);
         }
      }
      public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature)
      {
         throw new NotImplementedException();
      }
      public ITask Deploy(IDeploymentData data)
      {
         throw new NotImplementedException();
      }
      public ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data)
      {
         throw new NotImplementedException();
      }

      public ITask Deploy(string resource, Guid host, Guid user, ETaskFeature feature, IDeploymentData data)
      {
         throw new NotImplementedException();
      }

      public IEnumerator GetEnumerator()
      {
         // Enumerates the stored tasks rather than their keys, which is what lets Deploy test each
         // item as an ITaskImpl.
         return getValueEnumerator();
      }

      public void Remove(Guid id)
      {
         remove(id);
      }

      public Guid Uid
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

      public EDeploymentTarget TargetType
      {
         get
         {
            return EDeploymentTarget.TaskPool;
         }
      }

      public object Deploy(object resource, IDeploymentData data)
      {
         throw new NotSupportedException();
      }
   }
}
