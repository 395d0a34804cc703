using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("EdgeGatewayReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("A single edgeGateway query result in reference format.")]
    public class EdgeGatewayReference : ReferenceType {
    }
}
