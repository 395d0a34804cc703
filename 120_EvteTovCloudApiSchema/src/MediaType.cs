namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("0.9 Represents a Media object.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Media", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MediaType : ResourceEntityType
    {
        [Description("none Media owner. false")]
        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        public OwnerType Owner { get; set; }
    	
    	[Description("always A reference to a storage profile to be used for this object. The specified storage profile must exist in the organization vDC that contains the object. If not specified, the default storage profile for the vDC is used. false")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType VdcStorageProfile { get; set; }

        [Description("create Media image type. One of: iso, floppy true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttribute("imageType")]
        public string imageType { get; set; }

        [Description("create Size of the media file, in bytes. true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttribute("size")]
        public long size { get; set; }
    }
}
