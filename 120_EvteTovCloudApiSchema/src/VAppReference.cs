namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("VAppReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("A single vApp, adminVApp query result in reference format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAppReference : ReferenceType {
    }
}
