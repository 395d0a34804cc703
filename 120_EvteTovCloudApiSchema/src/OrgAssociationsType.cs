namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System;
    
    
    /// <remarks>
    ///MULTI_SITE
    ///
    ///Container for OrgAssociationType
    ///MULTI_SITE</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE Container for OrgAssociationType MULTI_SITE")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgAssociationsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgAssociations", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrgAssociationsType : ResourceType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OrgAssociationType> _orgAssociationMember;
        
        /// <remarks>
        ///none
        ///
        ///A reference to an organization object.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrgAssociationMember")]
        [System.ComponentModel.DescriptionAttribute("none A reference to an organization object. false")]
        public Collection<OrgAssociationType> OrgAssociationMember {
            get {
                return this._orgAssociationMember;
            }
            set {
                this._orgAssociationMember = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgAssociationMemberSpecified {
            get {
                return ((this.OrgAssociationMember != null) 
                            && (0 != this.OrgAssociationMember.Count));
            }
        }
        
        public OrgAssociationsType()
        {
            this._orgAssociationMember = new Collection<OrgAssociationType>();
        }
    }
}
