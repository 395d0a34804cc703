using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    
    /// <summary>
    ///A single datastore query result in reference format.
    ///</summary>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("DatastoreReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single datastore query result in reference format.")]
    public class DatastoreReference : ReferenceType {
    }
}
