/*
 * Gathers pairs of backup entities and the XML resource elements they were read from, then links
 * their cross-references in one later pass. The Add overloads only queue each pair in the list for
 * its kind, and Resolve does all lookups. Resolve first builds a set of class entities reachable
 * from the given resources, then walks each list in turn. It finds targets by uid, by name, or by
 * class and version, first among the given resources and, for some kinds, then by querying the
 * context. Pairs added after Resolve runs are not linked by that call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;

using Models = MelneRio.Collector.EF.Full;
using EF = MelneRio.Collector.Backup.EF;

namespace MelneRio.Collector.Backup.XML.Full
{
	public class UnresolvedResources
	{
		/// <summary>
		/// Each list keeps pairs in insertion order, and Resolve processes them in that order.
		/// Nothing in Resolve clears the lists, so a second Resolve call processes every queued
		/// pair again.
		/// </summary>
		private List<Tuple<EF.Full.BackupReferenceResourceEntity, ReferenceResource>> ReferenceToReference_ = new List<Tuple<EF.Full.BackupReferenceResourceEntity, ReferenceResource>>();
		private List<Tuple<EF.Full.BackupTaskResourceEntity, CollectionResource>> CollectionToCollection_ = new List<Tuple<EF.Full.BackupTaskResourceEntity, CollectionResource>>();
		private List<Tuple<EF.Full.BackupCollectionResourceEntity, ClassResource>> CollectionToClass_ = new List<Tuple<EF.Full.BackupCollectionResourceEntity, ClassResource>>();
		private List<Tuple<EF.Full.BackupCollectionResourceEntity, IncrementalResource>> CollectionToIncremental_ = new List<Tuple<EF.Full.BackupCollectionResourceEntity, IncrementalResource>>();
		private List<Tuple<EF.Full.BackupCollectionResourceEntity, FilterResource>> CollectionToFilter_ = new List<Tuple<EF.Full.BackupCollectionResourceEntity, FilterResource>>();
		private List<Tuple<EF.Full.BackupRefererResourceEntity, RefererResource>> RefererToReferer_ = new List<Tuple<EF.Full.BackupRefererResourceEntity, RefererResource>>();
		private List<Tuple<EF.Full.BackupAssociatorResourceEntity, AssociatorResource>> AssociatorToAssociator_ = new List<Tuple<EF.Full.BackupAssociatorResourceEntity, AssociatorResource>>();

		/// <summary>
		/// Only records the pair and performs no lookup. A target that appears later in the same
		/// input can still be found, because matching waits until Resolve.
		/// </summary>
		public void Add(EF.Full.BackupReferenceResourceEntity entity, ReferenceResource resource)
		{
			ReferenceToReference_.Add(new Tuple<EF.Full.BackupReferenceResourceEntity, ReferenceResource>(entity, resource));
		}

		public void Add(EF.Full.BackupCollectionResourceEntity entity, ClassResource resource)
		{
			CollectionToClass_.Add(new Tuple<EF.Full.BackupCollectionResourceEntity, ClassResource>(entity, resource));
		}

		public void Add(EF.Full.BackupCollectionResourceEntity entity, IncrementalResource resource)
		{
			CollectionToIncremental_.Add(new Tuple<EF.Full.BackupCollectionResourceEntity, IncrementalResource>(entity, resource));
		}

		public void Add(EF.Full.BackupCollectionResourceEntity entity, FilterResource resource)
		{
			CollectionToFilter_.Add(new Tuple<EF.Full.BackupCollectionResourceEntity, FilterResource>(entity, resource));
		}

		public void Add(EF.Full.BackupRefererResourceEntity entity, RefererResource resource)
		{
			RefererToReferer_.Add(new Tuple<EF.Full.BackupRefererResourceEntity, RefererResource>(entity, resource));
		}

		public void Add(EF.Full.BackupAssociatorResourceEntity entity, AssociatorResource resource)
		{
			AssociatorToAssociator_.Add(new Tuple<EF.Full.BackupAssociatorResourceEntity, AssociatorResource>(entity, resource));
		}

		public void Add(EF.Full.BackupTaskResourceEntity entity, CollectionResource resource)
		{
			CollectionToCollection_.Add(new Tuple<EF.Full.BackupTaskResourceEntity, CollectionResource>(entity, resource));
		}

		/// <summary>
		/// Sets navigation properties on the queued entities; for collection-to-collection pairs it
		/// also adds entries to collection lists. It runs the seven lists in a fixed order, and
		/// several lookups throw when a uid or name is missing. The context is only queried here,
		/// and nothing is saved.
		/// </summary>
		public void Resolve<T>(T context, List<Models.ResourceEntity> resources) where T : DbContext
		{
			// Takes classes from three sources: a resource's own class, the class of its
			// collection, or the class of each collection in a task. The checks are else-if, so a
			// resource with its own class does not also add its collection's class. A task with
			// three collections, two of which have classes, adds two entries.
			List<EF.Full.BackupClassResourceEntity> localClasses = new List<EF.Full.BackupClassResourceEntity>();
			foreach (var resource in resources)
			{
				if (resource.BackupClassResource != null)
					localClasses.Add(resource.BackupClassResource);
				else if (resource.BackupCollectionResource != null && resource.BackupCollectionResource.ClassResource != null)
				{
					localClasses.Add(resource.BackupCollectionResource.ClassResource);
				}
				else if (resource.BackupTaskResource != null)
				{
					var candidates = resource.BackupTaskResource.CollectionResources.Where(coll => coll.ClassResource != null);
					foreach (var candidate in candidates)
						localClasses.Add(candidate.ClassResource);
				}
			}

			foreach (var cr in ReferenceToReference_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				// The uid branch searches only local classes and uses First, so an unknown uid
				// throws InvalidOperationException rather than leaving the reference empty.
				if (Element.UidSpecified)
				{
					entity.ClassResource = localClasses.First(ent => ent.Uid == Element.Uid);
				}
				else if (Element.ClassSpecified && Element.VersionSpecified)
				{
					// The class-and-version branch checks local classes and then the database. If
					// neither matches, cls is null and ClassResource is set to null.
					var cls = localClasses.FirstOrDefault(entity => entity.Name == Element.Class && entity.Version == Element.Version);
					if (cls == null)
						cls = context.Set<EF.Full.BackupClassResourceEntity>().FirstOrDefault(entity => entity.Name == Element.Class && entity.Version == Element.Version);
					entity.ClassResource = cls;
				}
				else if (Element.ClassSpecified)
				{
					// With only a class name, the first local class in list order wins, even when
					// several versions share that name; no match throws.
					entity.ClassResource = localClasses.First(ent => ent.Name == Element.Class);
				}
			}

			foreach (var cr in CollectionToClass_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				Guid ResourceUid;
				// A Resource string that parses as a Guid is looked up by uid; any other string is
				// treated as a resource name.
				if (Guid.TryParse(Element.Resource, out ResourceUid))
				{
					var predicateResource = (Models.ResourceEntity resource) => resource.Uid == ResourceUid;
					var local = resources.FirstOrDefault(predicateResource);
					if (local == default(Models.ResourceEntity))
					{
						// A uid missing both locally and in the database throws a plain Exception.
						local = context.Set<Models.ResourceEntity>().Include(x => x.BackupClassResource).FirstOrDefault(predicateResource) ?? throw new Exception();
					}

					entity.ClassResource = local.BackupClassResource;
				}
				else
				{
					var local = resources.FirstOrDefault(res => res.Name == Element.Resource);
					if (local == default(Models.ResourceEntity))
					{
						// Loads the matched resource together with its class, the class members,
						// and each member's referer, associator, reference, predicate and
						// method-argument links in one query.
						local = context.Set<Models.ResourceEntity>()
							.Include(x => x.BackupClassResource)
							.ThenInclude(x => x.MemberResources)
							.ThenInclude(x => x.Referer)
							.ThenInclude(x => x.RefererMemberResource)
							.Include(x => x.BackupClassResource)
							.ThenInclude(x => x.MemberResources)
							.ThenInclude(x => x.Associator)
							.ThenInclude(x => x.AssociatorMemberResource)
							.ThenInclude(x => x.ClassResource)
							.Include(x => x.BackupClassResource)
							.ThenInclude(x => x.MemberResources)
							.ThenInclude(x => x.Reference)
							.ThenInclude(x => x.ClassResource)
							.Include(x => x.BackupClassResource)
							.ThenInclude(x => x.MemberResources)
							.ThenInclude(x => x.Predicate)
							.Include(x => x.BackupClassResource)
							.ThenInclude(x => x.MemberResources)
							.ThenInclude(x => x.Method)
							.ThenInclude(x => x.Arguments)
							.FirstOrDefault(res => res.Name == Element.Resource);
					}

					// A name found nowhere leaves ClassResource unchanged and does not throw,
					// unlike the uid branch.
					if (local != default(Models.ResourceEntity))
						entity.ClassResource = local.BackupClassResource;
				}
			}

			foreach (var cr in CollectionToIncremental_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				Guid ResourceUid;
				if (Guid.TryParse(Element.Resource, out ResourceUid))
				{
					// The uid lookup for incremental resources is local only and uses First, so a
					// uid that is not among the given resources throws.
					entity.IncrementalResource = resources.First(res => res.Uid == ResourceUid).BackupIncrementalResource;
				}
				else
				{
					var local = resources.FirstOrDefault(res => res.Name == Element.Resource);
					if (local == default(Models.ResourceEntity))
					{
						// Only the name branch falls back to the database, and it includes the
						// incremental resource so that the assignment below sees it.
						local = context.Set<Models.ResourceEntity>().Include(x => x.BackupIncrementalResource).FirstOrDefault(res => res.Name == Element.Resource);						
					}

					// An unmatched name leaves IncrementalResource unchanged.
					if (local != default(Models.ResourceEntity))
						entity.IncrementalResource = local.BackupIncrementalResource;
				}
			}

			foreach (var cr in CollectionToFilter_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				Guid ResourceUid;
				if (Guid.TryParse(Element.Resource, out ResourceUid))
				{
					// Filter resources are never looked up in the database; an unknown uid throws,
					// while an unknown name leaves FilterResource unchanged.
					entity.FilterResource = resources.First(res => res.Uid == ResourceUid).BackupFilterResource;
				}
				else if (resources.Any(res => res.Name == Element.Resource))
				{
					entity.FilterResource = resources.First(res => res.Name == Element.Resource).BackupFilterResource;
				}
			}

			foreach (var cr in RefererToReferer_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				if (Element.UidSpecified)
				{
					// Matches a class only if it has the given uid and also owns a member named
					// Element.Member. If no class matches, the referer stays unset, and no branch
					// of this loop queries the database.
					var cls = localClasses.FirstOrDefault(@class => @class.Uid == Element.Uid && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.RefererMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
				else if (Element.ClassSpecified && Element.VersionSpecified)
				{
					var cls = localClasses.FirstOrDefault(@class => @class.Name == Element.Class && @class.Version == Element.Version && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.RefererMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
				else if (Element.ClassSpecified)
				{
					var cls = localClasses.FirstOrDefault(@class => @class.Name == Element.Class && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.RefererMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
			}

			foreach (var cr in AssociatorToAssociator_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				if (Element.UidSpecified)
				{
					var cls = localClasses.FirstOrDefault(@class => @class.Uid == Element.Uid && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.AssociatorMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
				else if (Element.ClassSpecified && Element.VersionSpecified)
				{
					var cls = localClasses.FirstOrDefault(@class => @class.Name == Element.Class && @class.Version == Element.Version && @class.MemberResources.Any(member => member.Name == Element.Member));
					// Only this branch of the associator loop queries the database. It includes
					// MemberResources so that the member search below runs over loaded members.
					if (cls == null)
						cls = context.Set<EF.Full.BackupClassResourceEntity>().Include(x => x.MemberResources).FirstOrDefault(@class => @class.Name == Element.Class && @class.Version == Element.Version && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.AssociatorMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
				else if (Element.ClassSpecified)
				{
					// Same rule as the referer loop: the class must contain the named member,
					// otherwise the associator member stays unset.
					var cls = localClasses.FirstOrDefault(@class => @class.Name == Element.Class && @class.MemberResources.Any(member => member.Name == Element.Member));
					if (cls != null)
						entity.AssociatorMemberResource = cls.MemberResources.First(member => member.Name == Element.Member);
				}
			}

			foreach (var cr in CollectionToCollection_)
			{
				var entity = cr.Item1;
				var Element = cr.Item2;
				Guid ResourceUid;
				// For a uid, the link is set on both sides: the collection is added to the task,
				// and the task is added to the collection's TaskResource list.
				if (Guid.TryParse(Element.Resource, out ResourceUid))
				{
					var local = resources.FirstOrDefault(resource => resource.Uid == ResourceUid);
					if (local == null)
					{
						// The database fallback includes TaskResource, so an existing list of
						// tasks is extended rather than replaced.
						local = context.Set<Models.ResourceEntity>().Include(x => x.BackupCollectionResource).ThenInclude(x => x.TaskResource).FirstOrDefault(resource => resource.Uid == ResourceUid);
					}

					if (local != null)
					{
						entity.CollectionResources.Add(local.BackupCollectionResource);
						// The list is created only when it is null, so tasks already attached to
						// the collection are kept.
						if (local.BackupCollectionResource.TaskResource == null)
						{
							local.BackupCollectionResource.TaskResource = new List<EF.Full.BackupTaskResourceEntity>();
						}
						local.BackupCollectionResource.TaskResource.Add(entity);
					}
				}
				else
				{
					var local = resources.FirstOrDefault(resource => resource.Name == Element.Resource);
					if (local == null)
					{
						local = context.Set<Models.ResourceEntity>().Include(x => x.BackupCollectionResource).FirstOrDefault(resource => resource.Name == Element.Resource);
					}

					// The name branch adds the collection to the task only. The collection's
					// TaskResource list is not updated here, unlike in the uid branch.
					if (local != null)
						entity.CollectionResources.Add(local.BackupCollectionResource);
				}
			}

		}

	}
}
