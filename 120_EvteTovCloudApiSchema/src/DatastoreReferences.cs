using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    
    /// <summary>
    ///A container for datastore query results in references format.
    ///</summary>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("DatastoreReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for datastore query results in references format.")]
    public class DatastoreReferences : ReferencesType {
    }
}
