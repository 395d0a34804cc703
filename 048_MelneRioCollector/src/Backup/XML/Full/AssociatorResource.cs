/*
 * Serializable form of an associator: id, uid, target class and version, member name, timeout,
 * optional and many flags, and a default value. The constructor defaults match the Specified
 * checks, so default values are left out of the output: empty strings, an empty Guid, a negative
 * timeout, and true for optional and many. References are resolved from the class name and
 * version.
 */
using System;
using System.Collections.Generic;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Resource.Element;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.Backup.XML.Full
{
    [System.Xml.Serialization.XmlTypeAttribute("associator", Namespace = "urn:cyleno.one:collector.backup")]
    public class AssociatorResource : Leaf<MemberResource, Resource.Element.Resource>
    {
        public AssociatorResource () : base()
        {
            this.Id = string.Empty;
            this.Class = string.Empty;
            this.Version = string.Empty;
            this.Member = string.Empty;
            // -1 marks an unset timeout, because TimeOutSpecified needs zero or more; a timeout of
            // 0 is still written, -1 is not.
            this.TimeOut = -1;
            this.Optional = true;
            this.Many = true;
            this.Default = string.Empty;
        }

        [System.Xml.Serialization.XmlAttribute("id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("uid")]
        public System.Guid Uid { get; set; }

        [System.Xml.Serialization.XmlAttribute("class")]
        public string Class { get; set; }

        [System.Xml.Serialization.XmlAttribute("version")]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlAttribute("member")]
        public string Member { get; set; }

        [System.Xml.Serialization.XmlAttribute("timeout")]
        public int TimeOut { get; set; }

        [System.Xml.Serialization.XmlAttribute("optional")]
        public bool Optional { get; set; }

        [System.Xml.Serialization.XmlAttribute("many")]
        public bool Many { get; set; }

        [System.Xml.Serialization.XmlAttribute("default")]
        public string Default { get; set; }

        public bool UidSpecified { get { return this.Uid != System.Guid.Empty; } }

        public bool IdSpecified { get { return !string.IsNullOrEmpty(this.Id); } }

        public bool ClassSpecified { get { return !string.IsNullOrEmpty(this.Class); } }

        public bool VersionSpecified { get { return !string.IsNullOrEmpty(this.Version); } }

        public bool MemberSpecified { get { return !string.IsNullOrEmpty(this.Member); } }

        public bool TimeOutSpecified { get { return this.TimeOut >= 0; } }

        /// <summary>
        /// The test is inverted because optional defaults to true: only optional="false" is
        /// written, and when the attribute is absent the constructor's true stays in place.
        /// </summary>
        public bool OptionalSpecified { get { return this.Optional != true; } }

        public bool ManySpecified { get { return this.Many != true; } }

        public bool DefaultSpecified { get { return !string.IsNullOrEmpty(this.Default); } }

        /// <summary>
        /// References come from Class and Version through the inherited ResolveClass; Id and Member
        /// play no part in them.
        /// </summary>
        protected override IEnumerable<Reference> GetReferences() { return ResolveClass(this.Class, this.Version); }
    }
}
