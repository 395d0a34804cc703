using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("NetworkPoolReferences", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("A container for networkPool query results in references format.")]
    public class NetworkPoolReferences : ReferencesType
    {
    }
}
