using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 1.5 Parameters to update a blocking task with 
    /// a new timeout.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("1.5 Parameters to update a blocking task with a new timeout.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "BlockingTaskUpdateProgressParamsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "BlockingTaskUpdateProgressParams")]
    public class BlockingTaskUpdateProgressParamsType : BlockingTaskOperationParamsType {
        /// <summary>
        /// always  The new timeout in milliseconds that will 
        /// serve as an offset value to the current 
        /// time. If this value is absent the timeout 
        /// date for the blocking task will not be changed. 
        ///     false
        /// </summary>
        [Description("always The new timeout in milliseconds that will serve as an offset value to the current time. If this value is absent the timeout date for the blocking task will not be changed. false")]
        [XmlElement("TimeoutValueInMilliseconds")]
        public long TimeoutValueInMilliseconds { get; set; }
        
        [XmlIgnore]
        public bool TimeoutValueInMillisecondsSpecified { get; set; }
    }
}
