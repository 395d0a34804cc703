/*
 * Moves an event onto a more specific entity. SetBindings splits bindings into entries keyed by
 * event type and default entries keyed by tag name. UpdateEntities maps each cluster and host to
 * the hosts, VMs and CSV disks under it. BindEvent finds a tag name and mapping role for the event
 * and reads that tag's value. It then asks the role's binder which child of the event's current
 * entity matches, and copies the first match into the event. UpdateEntities must run before
 * BindEvent: with an empty map there are no candidates and the event is left as it is.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Events
{
	internal class EventBinding
	{
		/// <summary>
		/// Event type to binding; for a repeated type only the first binding is kept.
		/// </summary>
		private Dictionary<string, IEventBinding> m_BindingInfo = new Dictionary<string, IEventBinding>();
		/// <summary>
		/// Tag name to mapping role, filled from bindings that have no Type; used when the event's
		/// type has no entry in m_BindingInfo.
		/// </summary>
		private Dictionary<string, string> m_DefaultBindingInfo = new Dictionary<string, string>();

		/// <summary>
		/// Parent entity to the set of entities below it. A host is a key for its own VMs and
		/// disks, and also a child in its cluster's set.
		/// </summary>
		private Dictionary<IMoRef, HashSet<IMoRef>> m_EntitiesMap = new Dictionary<IMoRef,HashSet<IMoRef>>();

		#region Public methods

		public void SetBindings(IEventBinding[] i_Bindings)
		{
			m_BindingInfo.Clear();

			foreach (IEventBinding bind in i_Bindings)
			{
				// A binding without a type becomes a default keyed by its tag name; the first
				// default for a tag wins. Only m_BindingInfo is cleared above.
				if (string.IsNullOrEmpty(bind.Type))
				{
					if (!m_DefaultBindingInfo.ContainsKey(bind.TagName))
						m_DefaultBindingInfo.Add(bind.TagName, bind.MappingRole);
					continue;
				}

				if (!m_BindingInfo.ContainsKey(bind.Type))
					m_BindingInfo.Add(bind.Type, bind);
			}
		}

		/// <summary>
		/// Bind event to entity using event binding table.
		/// </summary>
		/// <param name="i_Event"></param>
		public void BindEvent(IEvent i_Event)
		{
			string tagName = null;
			string mappingRole = null;

			IEventBinding binding;

			// A binding for the exact event type takes precedence; the tag-based defaults are
			// consulted only when none exists.
			if (m_BindingInfo.TryGetValue(i_Event.Type, out binding))
			{
				tagName = binding.TagName;
				mappingRole = binding.MappingRole;
			}
			else
			{
				KeyValuePair<string, string>? pair = findDefaultMappingRole(i_Event);
				if (pair.HasValue)
				{
					tagName = pair.Value.Key;
					mappingRole = pair.Value.Value;
				}
			}

			// Without both a tag name and a role the event is left bound to its original entity.
			if (tagName == null || mappingRole == null)
				return;

			EvtBindingCallbacks.EventBinder binder = EvtBindingCallbacks.FindBinder(mappingRole);

			if (binder != null)
			{
				string val = getTagValue(i_Event, tagName);

				if(val != null)
				{
					// Find entity type and value by parsing event params
					HashSet<IMoRef> entities = findEntitiesByEvent(i_Event);

					// Allow custom binding algorithms to bind event to entity
					if (entities != null)
					{
						foreach (IMoRef entity in entities)
						{
							// The first child whose binder returns true wins. HashSet enumeration
							// order is not defined by contract, so with several matching children
							// the chosen one is not guaranteed.
							if (binder(entity, val))
							{
								i_Event.Entity.Type = entity.Type;
								i_Event.Entity.Value = entity.Value;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the parent-to-children map from scratch. Entity types other than the four
		/// handled below are ignored.
		/// </summary>
		public void UpdateEntities(IMoRef[] entities)
		{
			m_EntitiesMap.Clear();

			foreach (IMoRef ent in entities)
			{
				// NOTE: we select NOT all hosts from SCVMM
				if(ent.Type == "HvCluster")
					addCluster(ent, null);
				else if (ent.Type == "HvHost")
					addHost(ent, null);
				else if (ent.Type == "HvVirtualMachine")
					addVm(ent);
				else if (ent.Type == "HvCsvDisk")
					addCsvDisk(ent);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Walks the event's tag names in their own order and returns the first one that has a
		/// default role. This dictionary lookup is case-sensitive, while getTagValue later matches
		/// the tag case-insensitively. Returns null when the event has no tags or none match.
		/// </summary>
		private KeyValuePair<string, string>? findDefaultMappingRole(IEvent i_Event)
		{
			if (i_Event.TagNames != null)
			{
				foreach (string tagName in i_Event.TagNames)
				{
					string foundMpRole = null;

					if (m_DefaultBindingInfo.TryGetValue(tagName, out foundMpRole))
						return new KeyValuePair<string, string>(tagName, foundMpRole);
				}
			}

			return null;
		}

		private void addCluster(IMoRef i_Moref, IMoRef i_Child)
		{
			addObjectWithChild(i_Moref, i_Child);
		}

		/// <summary>
		/// Registers the host, then adds it as a child of its cluster. This creates the cluster key
		/// even if the cluster itself was not in the entity list.
		/// </summary>
		private void addHost(IMoRef i_Moref, IMoRef i_Child)
		{
			addObjectWithChild(i_Moref, i_Child);

			HvHost host = i_Moref as HvHost;
			if (host.Cluster != null)
				addCluster(host.Cluster, host);
		}

		/// <summary>
		/// Creates the key on first sight even when there is no child, so childless hosts and
		/// clusters still appear in the map.
		/// </summary>
		private void addObjectWithChild(IMoRef i_Moref, IMoRef i_Child)
		{
			HashSet<IMoRef> children = null;

			if (!m_EntitiesMap.TryGetValue(i_Moref, out children))
			{
				children = new HashSet<IMoRef>();
				m_EntitiesMap.Add(i_Moref, children);
			}

			if (i_Child != null && !children.Contains(i_Child))
				children.Add(i_Child);
		}

		/// <summary>
		/// A CSV disk is attached to whichever of cluster or host is its parent. Any other parent
		/// type is skipped.
		/// </summary>
		private void addCsvDisk(IMoRef i_Moref)
		{
			HvCsvDisk disk = i_Moref as HvCsvDisk;

			switch (disk.Parent.Type)
			{
				case "HvCluster":
					addCluster(disk.Parent as HvCluster, disk);
					break;

				case "HvHost":
					addHost(disk.Parent as HvHost, disk);
					break;
			}
		}

		/// <summary>
		/// A VM is added as a child of its host, which in turn registers the host under its
		/// cluster.
		/// </summary>
		private void addVm(IMoRef i_Moref)
		{
			HvVirtualMachine vm = i_Moref as HvVirtualMachine;
			HvHost host = vm.Host as HvHost;		// Fix-96496

			addHost(host, vm);
		}

		/// <summary>
		/// Linear scan that compares Type and Value strings rather than object identity, returning
		/// the first matching key's children, or null if none match.
		/// </summary>
		private HashSet<IMoRef> findEntitiesByEvent(IEvent i_Event)
		{
			foreach (KeyValuePair<IMoRef, HashSet<IMoRef>> pair in m_EntitiesMap)
			{
				if (pair.Key.Type == i_Event.Entity.Type && pair.Key.Value == i_Event.Entity.Value)
					return pair.Value;
			}

			return null;
		}

		/// <summary>
		/// Finds the tag name case-insensitively and returns the value at the same index in
		/// TagValues; returns null when the tag is absent.
		/// </summary>
		private string getTagValue(IEvent i_Event, string i_TagName)
		{
			string val = null;

			if (i_Event.TagNames != null)
			{
				for (int i = 0, length = i_Event.TagNames.Length; i < length; i++)
				{
					if (string.Compare(i_Event.TagNames[i], i_TagName, true) == 0)
					{
						val = i_Event.TagValues[i];
						break;
					}
				}
			}

			return val;
		}

		#endregion
	}
}
