using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlRootAttribute("EdgeGatewayFormFactor", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("11.0 Allows a user to change the size of the gateway")]
    public class EdgeGatewayFormFactorType {
        [System.Xml.Serialization.XmlElementAttribute("gatewayType")]
        [System.ComponentModel.Description("always Configuration of the vShield edge VM for this gateway. One of: compact, full, full4. true")]
        public string gatewayType { get; set; }
    }
}
