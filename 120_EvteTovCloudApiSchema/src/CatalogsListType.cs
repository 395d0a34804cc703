namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("0.9 Container for references to catalogs.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogsListType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<ReferenceType> _catalogReference;

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none A reference to a catalog. false")]
        [System.Xml.Serialization.XmlElementAttribute("CatalogReference")]
        public Collection<ReferenceType> CatalogReference {
            get {
                return this._catalogReference;
            }
            set {
                this._catalogReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CatalogReferenceSpecified
        {
            get
            {
                return this.CatalogReference != null && 
                       this.CatalogReference.Count != 0;
            }
        }

        public CatalogsListType() {
            this._catalogReference = new Collection<ReferenceType>();
        }
    }
}
