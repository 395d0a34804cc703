namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("1.5 Collection of supported hardware capabilities.")]
    [XmlType(TypeName="CapabilitiesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CapabilitiesType : VCloudExtensibleType
    {
        [Description("none Read-only list of virtual hardware versions supported by this vDC. false")]
        [XmlElement("SupportedHardwareVersions")]
        public SupportedHardwareVersionsType SupportedHardwareVersions
        {
            get ;
            set ;
        }
    }
}
