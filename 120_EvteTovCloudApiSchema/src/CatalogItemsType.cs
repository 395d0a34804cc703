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
    [System.ComponentModel.Description("0.9 Container for references to catalog items.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogItemsType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<ReferenceType> _catalogItem;

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none Reference to a catalog item. false")]
        [System.Xml.Serialization.XmlElementAttribute("CatalogItem")]
        public Collection<ReferenceType> CatalogItem {
            get {
                return this._catalogItem;
            }
            set {
                this._catalogItem = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CatalogItemSpecified
        {
            get
            {
                return this.CatalogItem != null && 
                       this.CatalogItem.Count != 0;
            }
        }

        public CatalogItemsType() {
            this._catalogItem = new Collection<ReferenceType>();
        }
    }
}
