/*
 * Serializable form of the class element that a collection holds: table, version, namespace, a set
 * of flags and a list of member children. An element either names an external resource in its
 * resource attribute or defines the class inline, and GetReferences follows that split. Both
 * ToEntity overloads build the same backup class entity. One attaches it to an owning collection
 * entity, the other to a standalone resource entity. Each converts every member through the
 * member's own ToEntity, passing the new class entity and the shared unresolved register.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Resource.Element;
using MelneRio.Collector.Resource.Element.Element;
using MelneRio.Collector.Backup.EF.Collection;
using System.Linq;
using MelneRio.Collector.Backup.EF.Full;
using System.Collections.Generic;

namespace MelneRio.Collector.Backup.XML.Full
{
    [System.Xml.Serialization.XmlTypeAttribute("class", Namespace = "urn:cyleno.one:collector.backup")]
    public class ClassResource : Immersed<CollectionResource>, IResourceElement<BackupClassResourceEntity, BackupCollectionResourceEntity>, IResourceElement<BackupClassResourceEntity, ResourceEntity>
    {
        private readonly ChildrenList<ClassResource, MemberResource> _Members;

        public ClassResource () : base()
        {
            _Members = new ChildrenList<ClassResource, MemberResource>(this);
            this.Resource = string.Empty;
            this.Name = string.Empty;
            this.Table = string.Empty;
            this.Version = string.Empty;
            this.Namespace = string.Empty;
            this.Related = string.Empty;
            // Update defaults to true and is written only when false; the other booleans default
            // to false and are written only when true.
            this.Update = true;
        }

        [System.Xml.Serialization.XmlAttribute("resource")]
        public string Resource { get; set; }

        public bool ResourceSpecified { get { return !string.IsNullOrEmpty(this.Resource); } }

        [System.Xml.Serialization.XmlAttribute("uid")]
        public System.Guid Uid { get; set; }

        public bool UidSpecified { get { return this.Uid != System.Guid.Empty; } }

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }

        public bool NameSpecified { get { return !string.IsNullOrEmpty(this.Name); } }

        [System.Xml.Serialization.XmlAttribute("table")]
        public string Table { get; set; }

        public bool TableSpecified { get { return !string.IsNullOrEmpty(this.Table); } }

        [System.Xml.Serialization.XmlAttribute("version")]
        public string Version { get; set; }

        public bool VersionSpecified { get { return !string.IsNullOrEmpty(this.Version); } }

        [System.Xml.Serialization.XmlAttribute("singleton")]
        public bool Singleton { get; set; }

        public bool SingletonSpecified { get { return this.Singleton; } }

        [System.Xml.Serialization.XmlAttribute("namespace")]
        public string Namespace { get; set; }

        public bool NamespaceSpecified { get { return !string.IsNullOrEmpty(this.Namespace); } }

        [System.Xml.Serialization.XmlAttribute("tombstone")]
        public bool Tombstone { get; set; }

        public bool TombstoneSpecified { get { return this.Tombstone; } }

        [System.Xml.Serialization.XmlAttribute("related")]
        public string Related { get; set; }

        public bool RelatedSpecified { get { return !string.IsNullOrEmpty(this.Related); } }

        [System.Xml.Serialization.XmlAttribute("update")]
        public bool Update { get; set; }

        public bool UpdateSpecified { get { return this.Update != true; } }

        [System.Xml.Serialization.XmlAttribute("countable")]
        public bool Countable { get; set; }

        public bool CountableSpecified { get { return this.Countable; } }

        [System.Xml.Serialization.XmlAttribute("bounded")]
        public bool Bounded { get; set; }

        public bool BoundedSpecified { get { return this.Bounded; } }

        [System.Xml.Serialization.XmlArray("members")]
        [System.Xml.Serialization.XmlArrayItem("member")]
        public ChildrenList<ClassResource, MemberResource> Members { get { return this._Members; } set { } }

        /// <summary>
        /// When resource is set, that name is the only reference; otherwise references are gathered
        /// from every member, so an inline class with no members yields none.
        /// </summary>
        protected override IEnumerable<Reference> GetReferences() { return this.ResourceSpecified ? this.Resolve(ResourceSpecified, () => Resource) : this.Members.SelectMany((member) => member.References); }

        public BackupClassResourceEntity ToEntity(BackupCollectionResourceEntity collection, UnresolvedResources unresolved)
        {
            // Resource stays null because this class belongs to the collection, whose entity
            // becomes the single entry in CollectionResources.
            BackupClassResourceEntity c = new BackupClassResourceEntity() { Resource = null, CollectionResources = new List<BackupCollectionResourceEntity>() { collection }, Uid = this.Uid, Name = this.Name, Table = this.Table, Version = this.Version, Singleton = this.Singleton, Namespace = this.Namespace, Tombstone = this.Tombstone, Related = this.Related, Update = this.Update, Countable = this.Countable, Bounded = this.Bounded };
            // Members are converted only after c exists, so each member entity can point back at
            // it; ToList copies the children into a new list before conversion.
            c.MemberResources = this.Members.ToList().ConvertAll<Backup.EF.Full.BackupMemberResourceEntity>((mem) => mem.ToEntity(c, unresolved)); return c;
        }

        public BackupClassResourceEntity ToEntity(ResourceEntity resource, UnresolvedResources unresolved)
        {
            // This overload attaches the class to a resource entity and starts with an empty
            // collection list.
            BackupClassResourceEntity c = new BackupClassResourceEntity() { Resource = resource, CollectionResources = new List<BackupCollectionResourceEntity>() { }, Uid = this.Uid, Name = this.Name, Table = this.Table, Version = this.Version, Singleton = this.Singleton, Namespace = this.Namespace, Tombstone = this.Tombstone, Related = this.Related, Update = this.Update, Countable = this.Countable, Bounded = this.Bounded };
            c.MemberResources = this.Members.ToList().ConvertAll<Backup.EF.Full.BackupMemberResourceEntity>((mem) => mem.ToEntity(c, unresolved)); return c;
        }
    }
}
