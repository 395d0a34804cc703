/*
 * Turns a deserialized task backup element into a BackupTaskResourceEntity wrapping the given
 * resource. Its collections are split on ResourceSpecified: those without it become child entities
 * straight away, and those with it are queued in the unresolved list against the new task entity.
 */
using MelneRio.Collector.Resource.Element;
using MelneRio.Collector.Resource.Element.Element;
using System.Linq;
using System.Xml.Serialization;

namespace MelneRio.Collector.Backup.XML.Full
{
   [ XmlTypeAttribute( "task", Namespace = "urn:cyleno.one:collector.backup" )]

   public class TaskResource : Pith, Backup.XML.IResourceElement<EF.Full.BackupTaskResourceEntity, MelneRio.Collector.EF.Full.ResourceEntity>
   {
      public TaskResource()
      {
         this.Collections = new ChildrenList<Backup.XML.Full.TaskResource, Backup.XML.Full.CollectionResource>( this );
      }

      [XmlArray( "collections" )]
      [XmlArrayItem( "collection" )]

      public ChildrenList<Backup.XML.Full.TaskResource, Backup.XML.Full.CollectionResource> Collections { get; set;}

      protected override System.Collections.Generic.IEnumerable<Reference> GetReferences()
      {
         // Flattens every collection's References into one sequence, which is empty when the task
         // has no collections.
         return this.Collections.SelectMany<Backup.XML.Full.CollectionResource, Reference>( (collection) => collection.References );
      }

      public EF.Full.BackupTaskResourceEntity ToEntity( MelneRio.Collector.EF.Full.ResourceEntity resource, UnresolvedResources unresolved )
      {
         EF.Full.BackupTaskResourceEntity TaskResource = new EF.Full.BackupTaskResourceEntity{ Resource = resource };

         // Each collection entity gets the new task entity as its parent. ToList is needed because
         // ConvertAll is a List method.
         TaskResource.CollectionResources = this.Collections.Where<CollectionResource>( (collection) => ( !collection.ResourceSpecified ) ).ToList()
                                                                                       .ConvertAll( ( collection ) => collection.ToEntity( TaskResource, unresolved ) );
         // These collections are left out of CollectionResources. For example, one plain
         // collection and two with ResourceSpecified yield one child entity and two queued
         // entries.
         this.Collections.Where<CollectionResource>( (collection) => ( collection.ResourceSpecified ) ).ToList().ForEach( ( collection ) => { unresolved.Add( TaskResource, collection ); } );

         return TaskResource;
      }
   }
}
