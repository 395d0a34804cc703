namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("ApiDefinition", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("5.1 Representation of an API definition accessible by all authenticated users.")]
    [XmlType(TypeName="ApiDefinitionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class ApiDefinitionType : EntityType
    {
        [Description("none The entry point of the API definition. false")]
        [XmlElement("EntryPoint")]
        public string EntryPoint
        {
            get ;
            set ;
        }
        [Description("none The namespace of the API definition. false")]
        [XmlElement("Namespace")]
        public string Namespace
        {
            get ;
            set ;
        }
        [Description("none API definition vendor. false")]
        [XmlElement("ApiVendor")]
        public string ApiVendor
        {
            get ;
            set ;
        }
        [Description("none List of API versions supported by the ApiVendor. false")]
        [XmlElement("SupportedApiVersions")]
        public VersionsType SupportedApiVersions
        {
            get ;
            set ;
        }
    }
}
