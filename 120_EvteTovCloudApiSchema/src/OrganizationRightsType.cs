namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System;
    
    
    /// <remarks>
    ///ORG_RIGHTS_ROLES
    ///31.0
    ///
    ///Represents all the rights that have been granted to an organization.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("ORG_RIGHTS_ROLES 31.0 Represents all the rights that have been granted to an orga" +
        "nization.")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganizationRightsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgRights", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrganizationRightsType : ResourceType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ReferenceType> _rightReference;
        
        /// <remarks>
        ///none
        ///
        ///A reference to a role.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("RightReference")]
        [System.ComponentModel.DescriptionAttribute("none A reference to a role. false")]
        public Collection<ReferenceType> RightReference {
            get {
                return this._rightReference;
            }
            set {
                this._rightReference = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightReferenceSpecified {
            get {
                return ((this.RightReference != null) 
                            && (0 != this.RightReference.Count));
            }
        }
        
        public OrganizationRightsType()
        {
            this._rightReference = new Collection<ReferenceType>();
        }
    }
    
    /// <remarks>
    ///ORG_RIGHTS_ROLES
    ///36.3
    ///
    ///Represents all the roles available in an organization.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("ORG_RIGHTS_ROLES 36.3 Represents all the roles available in an organization.")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganizationRolesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgRoles", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrganizationRolesType : ResourceType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ReferenceType> _roleReference;
        
        /// <remarks>
        ///none
        ///
        ///A reference to a role.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("RoleReference")]
        [System.ComponentModel.DescriptionAttribute("none A reference to a role. false")]
        public Collection<ReferenceType> RoleReference {
            get {
                return this._roleReference;
            }
            set {
                this._roleReference = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleReferenceSpecified {
            get {
                return ((this.RoleReference != null) 
                            && (0 != this.RoleReference.Count));
            }
        }
        
        public OrganizationRolesType()
        {
            this._roleReference = new Collection<ReferenceType>();
        }
    }
}
