namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ImportMediaParamsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportMediaParams", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents parameters to import media from caldeRex.")]
    public class ImportMediaParamsType : ParamsType {
        
        private bool _sourceMove;
        
        [System.Xml.Serialization.XmlElementAttribute("DatastoreMoRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("1.0 always Managed object reference of the datastore from which media file will" +
            " be imported. true")]
        public string DatastoreMoRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourcePath")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("1.0 always A full path to media file on the datastore. true")]
        public string SourcePath {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vdc")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("1.0 always The vDC into which the media will be imported. true")]
        public ReferenceType Vdc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Catalog")]
        [System.ComponentModel.DescriptionAttribute("1.0 always The catalog in which the imported media will be listed. false")]
        public ReferenceType Catalog {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always Storage profile false")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("1.0 always Set to true to delete the source object after the import is compl" +
            "ete. false")]
        public bool sourceMove {
            get {
                return this._sourceMove;
            }
            set {
                this._sourceMove = value;
            }
        }
    }
}
