/*
 * Serializable form of a collection tied to a task: a name, state flags, fracture, round, remove,
 * initiators, and optional incremental, filter and class children. Like the class element, it
 * either names an external resource or is defined inline. ToEntity turns it into a backup
 * collection entity bound either to a task entity or to a standalone resource entity. A child that
 * itself names a resource is not converted; it is recorded in the shared unresolved register
 * against the new entity. Inline children are converted recursively.
 */
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Resource.Element;
using MelneRio.Collector.Resource.Element.Element;
using MelneRio.Collector.Backup.EF.Collection;
using System.Linq;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.Backup.XML.Full
{
    [System.Xml.Serialization.XmlTypeAttribute("collection", Namespace = "urn:cyleno.one:collector.backup")]
    public class CollectionResource : Immersed<TaskResource>, IResourceElement<BackupCollectionResourceEntity, BackupTaskResourceEntity>, IResourceElement<BackupCollectionResourceEntity, ResourceEntity>
    {
        /// <summary>
        /// These holders each own a single child element. The public properties turn an empty
        /// holder into null and pass assignments through to Value.
        /// </summary>
        private readonly Child<CollectionResource, IncrementalResource> _Incremental;
        private readonly Child<CollectionResource, FilterResource> _Filter;
        private readonly Child<CollectionResource, ClassResource> _Class;

        public CollectionResource () : base()
        {
            _Incremental = new Child<CollectionResource, IncrementalResource>(this);
            _Filter = new Child<CollectionResource, FilterResource>(this);
            _Class = new Child<CollectionResource, ClassResource>(this);
            // -1 means no round: RoundSpecified needs zero or more, and ToEntity stores null for
            // any negative round. Remove defaults to true and is written only when false.
            this.Round = -1;
            this.Remove = true;
        }

        [System.Xml.Serialization.XmlAttribute("resource")]
        public string Resource { get; set; }

        public bool ResourceSpecified { get { return !string.IsNullOrEmpty(this.Resource); } }

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttribute("filled")]
        public bool Filled { get; set; }

        public bool FilledSpecified { get { return this.Filled; } }

        [System.Xml.Serialization.XmlAttribute("fracture")]
        public ulong Fracture { get; set; }

        public bool FractureSpecifed { get { return this.Fracture != 0; } }

        [System.Xml.Serialization.XmlAttribute("passive")]
        public bool Passive { get; set; }

        public bool PassiveSpecified { get { return this.Passive; } }

        [System.Xml.Serialization.XmlAttribute("round")]
        public long Round { get; set; }

        public bool RoundSpecified { get { return this.Round >= 0; } }

        [System.Xml.Serialization.XmlAttribute("remove")]
        public bool Remove { get; set; }

        public bool RemoveSpecified { get { return this.Remove != true; } }

        [System.Xml.Serialization.XmlArray("initiators")]
        [System.Xml.Serialization.XmlArrayItem("initiator")]
        public InitiatorResource[] Initiators { get; set; }

        [System.Xml.Serialization.XmlElement("incremental")]
        public IncrementalResource Incremental { get { return this._Incremental.HasValue ? this._Incremental.Value : null; } set { this._Incremental.Value = value; } }

        [System.Xml.Serialization.XmlElement("filter")]
        public FilterResource Filter { get { return this._Filter.HasValue ? this._Filter.Value : null; } set { this._Filter.Value = value; } }

        [System.Xml.Serialization.XmlElement("class")]
        public ClassResource Class { get { return this._Class.HasValue ? this._Class.Value : null; } set { this._Class.Value = value; } }

        /// <summary>
        /// When resource is set, only that name is referenced. Otherwise the class's references are
        /// joined with the incremental and filter resource names, for each of those children that
        /// exists and names one. This branch reads Class without a null check, so an inline
        /// collection needs a class element.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<Reference> GetReferences() { return this.ResourceSpecified ? this.Resolve(this.ResourceSpecified, () => this.Resource) : this.Class.References.Concat(this.Resolve(this.Incremental != null && this.Incremental.ResourceSpecified, () => this.Incremental.Resource)).Concat(this.Resolve(this.Filter != null && this.Filter.ResourceSpecified, () => this.Filter.Resource)); }

        public BackupCollectionResourceEntity ToEntity(BackupTaskResourceEntity task, UnresolvedResources unresolved)
        {
            // A fracture of 0 becomes null and any other value is converted to long; for example,
            // 500 is stored as 500. Convert.ToInt64 throws OverflowException above long.MaxValue.
            // The task entity becomes the sole entry in TaskResource.
            BackupCollectionResourceEntity c = new BackupCollectionResourceEntity() { Resource = null, Name = this.Name, Filled = this.Filled, Fracture = this.Fracture <= 0 ? (long?)null : System.Convert.ToInt64(this.Fracture), Round = this.RoundSpecified ? this.Round : (long?)null, Remove = this.Remove, TaskResource = new System.Collections.Generic.List<BackupTaskResourceEntity>() { task } };
            // A child that names a resource is deferred: its entity field stays null and the pair
            // (c, child) is added to unresolved instead of being converted.
            if (this.Incremental != null) if (this.Incremental.ResourceSpecified) { c.IncrementalResource = null; unresolved.Add(c, this.Incremental); } else c.IncrementalResource = this.Incremental.ToEntity(c, unresolved);
            if (this.Filter != null) if (this.Filter.ResourceSpecified) { c.FilterResource = null; unresolved.Add(c, this.Filter); } else c.FilterResource = this.Filter.ToEntity(c, unresolved);
            // Class has to be present here, because unlike Incremental and Filter it is read
            // without a null check.
            if (this.Class.ResourceSpecified) { c.ClassResource = null; unresolved.Add(c, this.Class); } else c.ClassResource = this.Class.ToEntity(c, unresolved); return c;
        }

        public BackupCollectionResourceEntity ToEntity(ResourceEntity resource, UnresolvedResources unresolved)
        {
            // This overload does the same conversion but attaches the collection to a resource
            // entity and leaves TaskResource null.
            BackupCollectionResourceEntity c = new BackupCollectionResourceEntity() { Resource = resource, Name = this.Name, Filled = this.Filled, Fracture = this.Fracture <= 0 ? (long?)null : System.Convert.ToInt64(this.Fracture), Round = this.RoundSpecified ? this.Round : (long?)null, Remove = this.Remove, TaskResource = null };
            if (this.Incremental != null) if (this.Incremental.ResourceSpecified) { c.IncrementalResource = null; unresolved.Add(c, this.Incremental); } else c.IncrementalResource = this.Incremental.ToEntity(c, unresolved);
            if (this.Filter != null) if (this.Filter.ResourceSpecified) { c.FilterResource = null; unresolved.Add(c, this.Filter); } else c.FilterResource = this.Filter.ToEntity(c, unresolved);
            if (this.Class.ResourceSpecified) { c.ClassResource = null; unresolved.Add(c, this.Class); } else c.ClassResource = this.Class.ToEntity(c, unresolved); return c;
        }
    }
}
