/*
 * Wraps a single Pith payload as a body XML document and converts between that text and objects.
 * The string constructor deserializes with a per-instance XmlSerializer rooted at Body and keeps
 * only the resulting Data. Serialize goes the other way: it wraps Data in a fresh Body and writes
 * it with the shared backup prefix. A Body has no index and no references of its own, so reference
 * lookups never start here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    [XmlType("body", Namespace = "urn:cyleno.one:collector")]
    public class Body : Element
    {
        /// <summary>
        /// Stays null until Data is set or parsed; reading Data before that throws
        /// InvalidOperationException.
        /// </summary>
        private Pith? _Pith;

        private readonly XmlSerializer _Serializer = new XmlSerializer(typeof(Body), ns.xml);

        private readonly XmlWriterSettings _WriterSettings = new XmlWriterSettings {Indent = true, NamespaceHandling = NamespaceHandling.OmitDuplicates};

        /// <summary>
        /// CloseInput makes disposing the XmlReader also close the StringReader it wraps.
        /// </summary>
        private readonly XmlReaderSettings _ReaderSettings = new XmlReaderSettings {CloseInput = true};

        public Body()
        {
        }

        public Body(String xml)
        {
            using var reader = XmlReader.Create(new StringReader(xml), _ReaderSettings);

            // A root element that does not deserialize to a Body is rejected instead of leaving
            // Data unset.
            if (_Serializer.Deserialize(reader) is not Body body)
            {
                throw new InvalidOperationException();
            }

            Data = body.Data;
        }

        public Body(Pith pith)
        {
            Data = pith;
        }

        protected override IEnumerable<Resource> Index => Enumerable.Empty<Resource>();

        protected override IEnumerable<Reference> GetReferences()
        {
            return Enumerable.Empty<Reference>();
        }

        #region XML

        [XmlElement("file", typeof(XML.Full.File), Namespace = ns.xml)]
        [XmlElement("concurrency_group", typeof(XML.Full.ConcurrencyGroup), Namespace = ns.xml)]
        [XmlElement("task", typeof(Backup.XML.Full.TaskResource), Namespace = ns.backup)]
        [XmlElement("collection", typeof(Backup.XML.Full.CollectionResource), Namespace = ns.backup)]
        [XmlElement("class", typeof(Backup.XML.Full.ClassResource), Namespace = ns.backup)]
        [XmlElement("incremental", typeof(Backup.XML.Full.IncrementalResource), Namespace = ns.backup)]
        public Pith Data
        {
            get => _Pith ?? throw new InvalidOperationException();
            set => _Pith = value;
        }

        public String Serialize()
        {
            using var buffer = new StringWriter();
            using var writer = XmlWriter.Create(buffer, _WriterSettings);

            _Serializer.Serialize(writer, new Body(Data), _Nss);
            return buffer.ToString();
        }

        #endregion
    }
}
