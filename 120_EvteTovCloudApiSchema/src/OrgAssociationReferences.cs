namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    /// <remarks>
    ///A container for orgAssociation query results in references format.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A container for orgAssociation query results in references format.")]
    [System.Xml.Serialization.XmlRootAttribute("OrgAssociationReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrgAssociationReferences : ReferencesType
    {
    }
}
