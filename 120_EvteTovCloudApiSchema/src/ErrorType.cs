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
    [XmlRootAttribute("Error", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("0.9 The standard error message type used in the vCloud REST API.")]
    public class ErrorType : VCloudExtensibleType, ICommonErrorAttributes {
        [System.Xml.Serialization.XmlElementAttribute("TenantError")]
        [System.ComponentModel.Description("The tenant view of the error, when the containing error is an administrator view of the error. 5.7 none false")]
        public TenantErrorType TenantError { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("message")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none An one line, human-readable message describing the error that occurred. true")]
        public string message { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("majorErrorCode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The class of the error. Matches the HTTP status code. true")]
        public int majorErrorCode { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("minorErrorCode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none Resource-specific error code. true")]
        public string minorErrorCode { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("vendorSpecificErrorCode")]
        [System.ComponentModel.Description("none A vendor- or implementation-specific error code that can reference specific modules or source lines for diagnostic purposes. false")]
        public string vendorSpecificErrorCode { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("stackTrace")]
        [System.ComponentModel.Description("1.0 none The stack trace of the exception. false")]
        public string stackTrace { get; set; }
    }
}
