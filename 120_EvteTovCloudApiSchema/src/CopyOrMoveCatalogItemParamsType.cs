namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>5.5 Parameters for a copyCatalogItem or moveCatalogItem request.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("5.5 Parameters for a copyCatalogItem or moveCatalogItem request.")]
    [XmlRoot("CopyOrMoveCatalogItemParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class CopyOrMoveCatalogItemParamsType : ParamsType {
        
        /// <summary>
        ///             5.5 always
        ///  Reference to the source catalog item to copy or move from.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("Source")]
        [Required(AllowEmptyStrings=true)]
        [Description("5.5 always Reference to the source catalog item to copy or move from. true")]
        public ReferenceType Source {
            get;
            set;
        }
    }
}
