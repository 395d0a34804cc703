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
    [XmlRootAttribute("NetworkPoolReference", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("A single networkPool query result in reference format.")]
    public class NetworkPoolReference : ReferenceType
    {
    }
}
