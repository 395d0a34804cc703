/*
 * Resource entry held by a Volume: a named element tagged with a uid that owns one Pith payload,
 * either parsed from body XML or set through Data. The payload sits in a Child slot, so it is
 * attached to this Resource, and its references become the resource's own. Lookups go through the
 * Volume, which serves as the root. The Specified properties follow the XmlSerializer convention
 * and decide, per attribute, whether that attribute is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    [XmlType("resource", Namespace = "urn:cyleno.one:collector")]
    public class Resource : Element, IParent<Resource>, IChild<Volume>
    {
        private readonly Child<Resource, Pith> _Child;

        private Volume? _Parent;

        public Resource()
        {
            _Child = new Child<Resource, Pith>(this);
        }

        public Resource(String body) : this()
        {
            // The parsed Pith is taken out of a temporary Body and attached here through Data.
            Data = new Body(body).Data;
        }

        protected override IEnumerable<Resource> Index => Root.Index;

        protected override IEnumerable<Reference> GetReferences()
        {
            return _Child.Value.References;
        }

        public IRoot<Resource> Root
        {
            // The parent Volume doubles as the root; reading Root while detached throws through
            // Parent.
            get => Parent ?? throw new InvalidOperationException();
        }

        #region XML

        [XmlIgnore]
        public Volume Parent
        {
            get => _Parent ?? throw new InvalidOperationException();
        }

        /// <summary>
        /// Unlike the Dummy slots, this overwrites any current Volume instead of throwing.
        /// </summary>
        public void Attach(Volume volume)
        {
            _Parent = volume;
        }

        public Volume Detach()
        {
            var volume = _Parent ?? throw new InvalidOperationException();
            _Parent = null;

            return volume;
        }

        [XmlAttribute("uid")]
        public Guid Uid { get; set; } = Guid.Empty;

        [XmlAttribute("name")]
        public String Name { get; set; } = String.Empty;

        [XmlAttribute("stored")]
        public bool Stored { get; set; } = true;

        [XmlAttribute("beyond")]
        public Guid Beyond { get; set; } = Guid.Empty;

        [XmlAttribute("obsolete")]
        public Boolean Obsolete { get; set; }

        public Boolean ObsoleteSpecified => Obsolete;

        [XmlAttribute("deployment")]
        public EDeploymentManner Deployment { get; set; }

        public Boolean DeploymentSpecified => Deployment != default;

        /// <summary>
        /// Stored is written only as false, and only when Deployment is set. When Stored is true
        /// the attribute is omitted, and it reads back as the default true.
        /// </summary>
        public Boolean StoredSpecified => Deployment != default && !Stored;

        /// <summary>
        /// Beyond is written only for Shared deployment with a non-empty Guid.
        /// </summary>
        public Boolean BeyondSpecified => Deployment == EDeploymentManner.Shared && Beyond != Guid.Empty;

        [XmlAttribute("purpose")]
        public EResourcePurpose Purpose { get; set; }

        public Boolean PurposeSpecified => Purpose != EResourcePurpose.Undefined;

        [XmlElement("file", typeof(XML.Full.File), Namespace = ns.xml)]
        [XmlElement("concurrency_group", typeof(XML.Full.ConcurrencyGroup), Namespace = ns.xml)]
        [XmlElement("task", typeof(Backup.XML.Full.TaskResource), Namespace = ns.backup)]
        [XmlElement("collection", typeof(Backup.XML.Full.CollectionResource), Namespace = ns.backup)]
        [XmlElement("class", typeof(Backup.XML.Full.ClassResource), Namespace = ns.backup)]
        [XmlElement("incremental", typeof(Backup.XML.Full.IncrementalResource), Namespace = ns.backup)]
        public Pith? Data
        {
            // Reading with no payload set throws InvalidOperationException from the Child slot.
            get => _Child.Value;
            set => _Child.Value = value;
        }

        [XmlIgnore]
        public String Body
        {
            // Serializes the current payload as a standalone body document; throws if Data is
            // unset.
            get => new Body(Data).Serialize();
        }

        #endregion
    }
}
