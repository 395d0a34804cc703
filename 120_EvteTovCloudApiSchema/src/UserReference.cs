namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("UserReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single user, strandedUser, adminUser query result in reference format.")]
    public class UserReference : ReferenceType {
    }
}
