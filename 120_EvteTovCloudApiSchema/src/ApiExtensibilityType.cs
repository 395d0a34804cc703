namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("ApiExtensibility", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("5.1 Lists links to API extensibility operations and entities.")]
    [XmlType(TypeName="ApiExtensibilityType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class ApiExtensibilityType : ResourceType
    {

    }
}
