using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 1.5 Parameters to POST with a blocking task action.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("1.5 Parameters to POST with a blocking task action.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "BlockingTaskOperationParamsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "BlockingTaskOperationParams")]
    [XmlInclude(typeof(BlockingTaskUpdateProgressParamsType))]
    public class BlockingTaskOperationParamsType : ResourceType
    {
        /// <summary>
        /// always  Message that will be associated with the action. 
        ///     true
        /// </summary>
        [Description("always Message that will be associated with the action. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Message")]
        public string Message { get; set; }
    }
}
