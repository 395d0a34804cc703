namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// MULTI_SITE 
    /// A reference to another associated site
    /// MULTI_SITE</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SiteAssociationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SiteAssociationMember", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE A reference to another associated site MULTI_SITE")]
    public class SiteAssociationType : MultisiteType {
        
        /// <summary>
        /// MULTI_SITE 
        /// create
        /// The URN of the remote site
        /// true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The URN of the remote site create true")]
        public string SiteId {
            get;
            set;
        }
        
        /// <summary>
        /// MULTI_SITE 
        /// create
        /// The name of the remote site
        /// true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The name of the remote site create true")]
        public string SiteName {
            get;
            set;
        }
        
        /// <summary>
        /// MULTI_SITE 
        /// 35.0
        /// always
        /// PEM-encoded public key for the remote site.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE 35.0 PEM-encoded public key for the remote site. always false")]
        public string PublicKey {
            get;
            set;
        }
        
        /// <summary>
        /// MULTI_SITE 
        /// Current status of this association. One of:<br/>
        /// <b>ACTIVE</b> (The association has been established by both members, and communication with the remote party succeeded.)<br/>
        /// <b>ASYMMETRIC</b> (The association has been established at the local site, but the remote party has not yet reciprocated.)<br/>
        /// <b>UNREACHABLE</b> (The association has been established by both members, but the remote member is currently unreachable.)
        /// none
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE Current status of this association. One of:&lt;br&gt; &lt;b&gt;ACTIVE&lt;/b&gt; (The associ" +
            "ation has been established by both members, and communication with the remote pa" +
            "rty succeeded.)&lt;br&gt; &lt;b&gt;ASYMMETRIC&lt;/b&gt; (The association has been established a" +
            "t the local site, but the remote party has not yet reciprocated.)&lt;br&gt; &lt;b&gt;UNREACH" +
            "ABLE&lt;/b&gt; (The association has been established by both members, but the remote m" +
            "ember is currently unreachable.) none false")]
        public string Status {
            get;
            set;
        }
    }
}
