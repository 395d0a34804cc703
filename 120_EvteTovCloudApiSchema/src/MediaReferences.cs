namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("A container for media, adminMedia query results in references format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("MediaReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MediaReferences : ReferencesType
    {
    }
}
