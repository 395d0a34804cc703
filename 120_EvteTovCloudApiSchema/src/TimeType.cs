namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [XmlIncludeAttribute(typeof(AbsoluteTimeType))]
    [XmlIncludeAttribute(typeof(RelativeTimeType))]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public abstract class TimeType {

        protected TimeType() {
        }
    }
}
