/*
 * Serializable form of one argument: name, member type, in/out/array flags and a meta value. A
 * flag is written only when true, and meta is written only when it is not EMeta.None.
 */
using MelneRio.Collector.EF.Full;
using System;

namespace MelneRio.Collector.Backup.XML.Full
{
    [System.Xml.Serialization.XmlTypeAttribute("argument", Namespace = "urn:cyleno.one:collector.backup")]
    public class ArgumentResource
    {
        public ArgumentResource () : base()
        {
        }

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttribute("type")]
        public EMemberType Type { get; set; }

        [System.Xml.Serialization.XmlAttribute("in")]
        public bool IsIn { get; set; }

        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus Specified as the switch for
        /// writing it, so "in" is emitted only when IsIn is true.
        /// </summary>
        public bool IsInSpecified { get { return this.IsIn; } }

        [System.Xml.Serialization.XmlAttribute("out")]
        public bool IsOut { get; set; }

        public bool IsOutSpecified { get { return this.IsOut; } }

        [System.Xml.Serialization.XmlAttribute("array")]
        public bool IsArray { get; set; }

        public bool IsArraySpecified { get { return this.IsArray; } }

        [System.Xml.Serialization.XmlAttribute("meta")]
        public EMeta Meta { get; set; }

        public bool MetaSpecified { get { return this.Meta != EMeta.None; } }
    }
}
