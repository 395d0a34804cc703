namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("HostReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"A single host query result in reference format.")]
    public class HostReference : ReferenceType {
    }
}
