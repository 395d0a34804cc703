namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("0.9 Parameters for an insertMedia or ejectMedia request.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaInsertOrEjectParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MediaInsertOrEjectParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MediaInsertOrEjectParamsType : VCloudExtensibleType
    {
        [Description("always Reference to the media object to insert or eject. In API requests that specify version 29.0 or higher, this element is optional when ejecting the media. true")]
        [System.Xml.Serialization.XmlElementAttribute("Media")]
        public ReferenceType Media { get; set; }
    }
}
