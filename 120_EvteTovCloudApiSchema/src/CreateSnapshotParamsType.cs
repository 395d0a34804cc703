namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>5.1 Parameters for a createSnapshot request.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("5.1 Parameters for a createSnapshot request.")]
    [XmlRoot("CreateSnapshotParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class CreateSnapshotParamsType : ParamsType {
        
        /// <summary>
        ///                             always
        ///  True if the snapshot should include the virtual machine's memory.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlAttribute("memory")]
        [Description("always True if the snapshot should include the virtual machine's memory. false")]
        public bool memory {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool memorySpecified {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  True if the file system of the virtual machine should be quiesced before
        ///                             the snapshot is created.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlAttribute("quiesce")]
        [Description("always True if the file system of the virtual machine should be quiesced before the snapshot is created. false")]
        public bool quiesce {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool quiesceSpecified {
            get;
            set;
        }
    }
}
