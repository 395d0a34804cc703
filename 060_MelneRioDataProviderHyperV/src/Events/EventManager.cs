/*
 * Implements the Hyper-V event manager, of which only the time-range query over all entities
 * works; the other creation methods and AvailableEventTypes throw NotSupportedException.
 * CreateEnumForAllByTime refreshes the binding's entity map, collects the hosts that are not
 * excluded, and combines a host event enumerator with a job enumerator when the service is SCVMM.
 * The job enumerator receives this manager itself. SetExcludes and SetBindings store state that
 * later enumerations read.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Events
{
	internal class EventManager : IEventManager
	{
		#region Private fields

		private Service m_Service;

		#endregion

		#region Public fields

		public int LoadTimeoutSec { get; set; } = -1;

		/// <summary>
		/// Replaced as a whole by SetExcludes rather than merged. It holds whatever
		/// HostEventEnum.BuildExcludes produces from the exclude list.
		/// </summary>
		public Dictionary<string, List<string>> EventExcludes { get; private set; } = new Dictionary<string, List<string>>();
		public HashSet<string> JobExcludes { get; private set; } = new HashSet<string>();

		public EventBinding EventBinding { get; } = new EventBinding();

		#endregion

		#region Construction

		public EventManager(Service i_Service)
		{
			m_Service = i_Service;
		}

		#endregion

		#region IEventManager and IDPAPIFeature Implementation

		public bool IsCookieSupported
		{
			get { return false; }
		}

		public IEventEnum CreateEnumByTime(IMoRef i_Entity, bool i_Recursive, DateTime i_StartTime, DateTime i_EndTime,
												string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter,
												int i_PageSize)
		{
			throw new NotSupportedException();
		}

		public IEventEnum CreateEnumForAllByTime(DateTime i_StartTime, DateTime i_EndTime,
													string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter,
													IMoRef[] i_ExludedObjects, int i_PageSize, object i_CancelEventHandle,
													string i_IncludeEventsQuery)
		{
			// Only the start time is used, converted to UTC. The logged end is the current UTC
			// time.
			DateTime start = i_StartTime.ToUniversalTime();

			Log.Instance.Info($"Getting events from (UTC time) {start} to {DateTime.UtcNow}.");

			// Refreshes the binding map before any enumerator is created, so events are bound
			// against the current inventory.
			EventBinding.UpdateEntities(m_Service.GetEntityManager().Entities);

			List<NamedMoRef> hosts = new List<NamedMoRef>();
			foreach (IMoRef moref in m_Service.GetEntityManager().Entities)
			{
				// A host is kept unless the exclusion array has an entry with the same Type and
				// Value. Array.Find throws ArgumentNullException if i_ExludedObjects is null.
				if ((moref.Type == "HvHost") &&	// NOTE: we select NOT all hosts from SCVMM
					Array.Find(i_ExludedObjects, delegate(IMoRef i_Moref) { return (i_Moref.Type == moref.Type) && (i_Moref.Value == moref.Value); }) == null)
				{
					hosts.Add(moref as NamedMoRef);
				}
			}

			List<IEventEnum> enums = new List<IEventEnum>();
			// The host enumerator is first in the list, so all host events are yielded before any
			// job events.
			enums.Add(new HostEventEnum(hosts, m_Service, start, i_PageSize, i_IncludeEventsQuery));

			// NOTE: Jobs are obtained from the separated object
			if (m_Service.HostType == HostTypes.HyperV_SCVMM)
			{
				enums.Add(new JobEventEnum(m_Service.SCVMMServer, start, i_PageSize, m_Service.GetEntityManager().Entities, this));
			}

			return new EventEnum(enums);
		}

		public IEventEnum CreateAutoUpdateEnumForAllByTime(DateTime i_StartTime, string[] i_CategoryFilter, string[] i_TypeFilter,
															string[] i_ExcludedTypeFilter, IMoRef[] i_ExludedObjects, int i_PageSize)
		{
			throw new NotSupportedException();
		}

		public IEventEnum CreateEnumForAllByCookie(string i_Cookie, string[] i_CategoryFilter, string[] i_TypeFilter,
													string[] i_ExcludedTypeFilter, int i_PageSize)
		{
			throw new NotSupportedException();
		}

		public string[] AvailableEventTypes
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public void SetExcludes(IEventExclude[] i_Excludes)
		{
			// Host and job exclude sets are both rebuilt from the same exclude list.
			EventExcludes = HostEventEnum.BuildExcludes(i_Excludes);
			JobExcludes = JobEventEnum.BuildExcludes(i_Excludes);
		}

		public void SetBindings(IEventBinding[] i_Bindings)
		{
			EventBinding.SetBindings(i_Bindings);
		}

		#endregion
	}
}
