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
    [XmlRootAttribute("UserReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for user, strandedUser, adminUser query results in references format.")]
    public class UserReferences : ReferencesType {
    }
}
