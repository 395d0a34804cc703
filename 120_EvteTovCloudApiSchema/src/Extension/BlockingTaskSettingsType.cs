using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// Represents the settings related to blocking tasks. 
    ///     1.5
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("Represents the settings related to blocking tasks. 1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "BlockingTaskSettingsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "BlockingTaskSettings")]
    public class BlockingTaskSettingsType : ResourceType {
        /// <summary>
        /// always  Action to be taken by the automatic timeout policy processing when it gets triggered due to timeout. 
        /// One of: resume (The task will be resumed.), abort (The task will 
        /// be aborted. Transient objects are cleaned up. Task status is set 
        /// to ABORTED.), fail (The task will be failed. Transient object 
        /// status and task status are set to ERROR.) 
        ///     true
        /// </summary>
        [Description("always Action to be taken by the automatic timeout policy processing when it gets triggered due to timeout. One of: resume (The task will be resumed.), abort (The task will be aborted. Transient objects are cleaned up. Task status is set to ABORTED.), fail (The task will be failed. Transient object status and task status are set to ERROR.) true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("TimeoutAction")]
        public string TimeoutAction { get; set; }
        
        /// <summary>
        /// always  Task operations which are enabled for blocking. If this 
        /// element is empty or not supplied no operations will block. 
        ///     true
        /// </summary>
        [Description("always Task operations which are enabled for blocking. If this element is empty or not supplied no operations will block. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("BlockingTaskOperations")]
        public TaskOperationListType BlockingTaskOperations { get; set; }
        
        /// <summary>
        /// always  Value in milliseconds that defines how long to wait 
        /// for a blocking task to be processed before triggering 
        /// automatic timeout policy. 
        ///     true
        /// </summary>
        [Description("always Value in milliseconds that defines how long to wait for a blocking task to be processed before triggering automatic timeout policy. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("TimeoutInMilliseconds")]
        public long TimeoutInMilliseconds { get; set; }
    }
}
