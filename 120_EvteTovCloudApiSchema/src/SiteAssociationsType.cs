namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;


    /// <summary>
    /// MULTI_SITE 
    /// Container for SiteAssociationType
    /// MULTI_SITE</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SiteAssociationsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SiteAssociations", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE Container for SiteAssociationType MULTI_SITE")]
    public class SiteAssociationsType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SiteAssociationType> _siteAssociationMember;
        
        /// <summary>
        /// none
        ///A reference to a SiteAssociationType object.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("none A reference to a SiteAssociationType object. false")]
        public System.Collections.ObjectModel.Collection<SiteAssociationType> SiteAssociationMember {
            get {
                return this._siteAssociationMember;
            }
            set {
                this._siteAssociationMember = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the SiteAssociationMember collection has items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SiteAssociationMemberSpecified {
            get {
                if (SiteAssociationMember == null) {
                    return false;
                }
                return (0 != SiteAssociationMember.Count);
            }
        }
        
        public SiteAssociationsType() {
            this._siteAssociationMember = new System.Collections.ObjectModel.Collection<SiteAssociationType>();
        }
    }
}
