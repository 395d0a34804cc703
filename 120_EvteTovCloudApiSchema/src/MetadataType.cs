namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("User-defined metadata associated with with an object.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadataType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Metadata", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MetadataType : ResourceType
    {
        [XmlIgnore]
        private Collection<MetadataEntryType> _metadataEntry;

        [Description("false always A single metadata entry, including access domain and visibility controls.")]
        [System.Xml.Serialization.XmlElementAttribute("MetadataEntry")]
        public Collection<MetadataEntryType> MetadataEntry
        {
            get { return _metadataEntry; }
            set { _metadataEntry = value; }
        }
    	
    	[XmlIgnore]
        public bool MetadataEntrySpecified { get { return MetadataEntry != null && MetadataEntry.Count != 0; } }

        public MetadataType()
            : base()
        {
            this._metadataEntry = new Collection<MetadataEntryType>();
        }
    }
}
