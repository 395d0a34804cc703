namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>0.9 Represents vApp composition parameters.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [XmlInclude(typeof(RecomposeVAppParamsType))]
    [Description("0.9 Represents vApp composition parameters.")]
    [XmlRoot("ComposeVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ComposeVAppParamsType : VAppCreationParamsType {
        
        [XmlIgnore()]
        private Collection<SourcedCompositionItemParamType> _sourcedItem;
        
        [XmlIgnore()]
        private Collection<VmType> _createItem;
        
        /// <summary>
        ///                             always
        ///                             Composition item. One of:&lt;br&gt;
        ///  vApp&lt;br&gt;
        ///  vAppTemplate&lt;br&gt;
        ///  Vm&lt;br&gt;
        ///  Vms must be powered off and cannot have an independent disk attached.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("SourcedItem")]
        [Description("always Composition item. One of:&lt;br&gt; vApp&lt;br&gt; vAppTemplate&lt;br&gt; Vm&lt;br&gt; Vms must be powered off and cannot have an independent disk attached. false")]
        public Collection<SourcedCompositionItemParamType> SourcedItem {
            get {
                return _sourcedItem;
            }
            set {
                _sourcedItem = value;
            }
        }
        
        [XmlIgnore()]
        public bool SourcedItemSpecified {
            get {
                return ((this.SourcedItem != null) 
                            && (0 != this.SourcedItem.Count));
            }
        }
        
        public ComposeVAppParamsType() {
            this._sourcedItem = new Collection<SourcedCompositionItemParamType>();
            this._createItem = new Collection<VmType>();
        }
        
        /// <summary>
        ///                             RECOMPOSE_BLANK_VM
        ///  none
        ///  Read-only information about a VM added during vApp composition or recomposition.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("CreateItem")]
        [Description("RECOMPOSE_BLANK_VM none Read-only information about a VM added during vApp composition or recomposition. false")]
        public Collection<VmType> CreateItem {
            get {
                return _createItem;
            }
            set {
                _createItem = value;
            }
        }
        
        [XmlIgnore()]
        public bool CreateItemSpecified {
            get {
                return ((this.CreateItem != null) 
                            && (0 != this.CreateItem.Count));
            }
        }
        
        /// <summary>
        ///                             always
        ///  True confirms acceptance of all EULAs in a vApp template.
        ///                             Instantiation fails if this element is missing, empty, or set to false
        ///                             and one or more EulaSection elements are present.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("AllEULAsAccepted")]
        [Description("always True confirms acceptance of all EULAs in a vApp template. Instantiation fails if this element is missing, empty, or set to false and one or more EulaSection elements are present. false")]
        public bool AllEULAsAccepted {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool AllEULAsAcceptedSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///  always
        ///  Reserved. Unimplemented.
        ///  false
        /// </summary>
        [XmlAttribute("linkedClone")]
        [Description("always Reserved. Unimplemented. false")]
        public bool linkedClone {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool linkedCloneSpecified {
            get;
            set;
        }
    }
}
