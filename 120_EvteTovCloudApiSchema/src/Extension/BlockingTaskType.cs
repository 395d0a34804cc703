using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{    /// <summary>
    /// 1.5 Describes a blocking task request. Contains references to 
    /// objects involved in the task.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("1.5 Describes a blocking task request. Contains references to objects involved in the task.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "BlockingTaskType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "BlockingTask")]
    public class BlockingTaskType : TaskRequestBaseType {
        /// <summary>
        /// none  Status of the blocking task. 
        ///     true
        /// </summary>
        [Description("none Status of the blocking task. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("status")]
        public string status { get; set; }
    }
}
