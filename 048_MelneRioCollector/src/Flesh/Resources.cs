using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelneRio.Collector.Flesh
{
    /// <summary>
    /// The resource file (CollectorResources.xml): named resources, each a class of records (its members), a
    /// collection (a WQL query of a WMI namespace that fills a class, every interval seconds, or once when none) or a
    /// task (its collections). Resources refer to one another by name or uid.
    /// </summary>
    [XmlRoot("resources", Namespace = Ns)]
    public class ResourceFile
    {
        public const string Ns = "urn:cyleno.one:collector";

        /// <summary>
        /// The name of this set of resources: the resource pool's "Configuration" once it is loaded.
        /// </summary>
        [XmlAttribute("configuration")]
        public string Configuration { get; set; }

        [XmlElement("resource")]
        public List<ResourceElement> Resources { get; set; } = new();
    }

    public class ResourceElement
    {
        [XmlAttribute("uid")]
        public Guid Uid { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("class", typeof(ClassResource))]
        [XmlElement("collection", typeof(CollectionResource))]
        [XmlElement("task", typeof(TaskResource))]
        public object Body { get; set; }
    }

    public class ClassResource
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("singleton")]
        public bool Singleton { get; set; }

        [XmlElement("member")]
        public List<MemberResource> Members { get; set; } = new();
    }

    /// <summary>
    /// A member of a class: a property of the WMI object of the same name, of this type; key members make the
    /// record's key.
    /// </summary>
    public class MemberResource
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public EMemberType Type { get; set; } = EMemberType.String;

        [XmlAttribute("key")]
        public bool Key { get; set; }
    }

    public class CollectionResource
    {
        [XmlAttribute("class")]
        public string Class { get; set; }

        [XmlAttribute("namespace")]
        public string Namespace { get; set; } = @"root\cimv2";

        [XmlAttribute("query")]
        public string Query { get; set; }

        [XmlAttribute("interval")]
        public int Interval { get; set; }
    }

    public class TaskResource
    {
        [XmlElement("collection")]
        public List<TaskCollection> Collections { get; set; } = new();
    }

    public class TaskCollection
    {
        [XmlAttribute("resource")]
        public string Resource { get; set; }
    }
}
