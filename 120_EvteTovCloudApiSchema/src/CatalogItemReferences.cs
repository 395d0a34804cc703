namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("A container for adminCatalogItem, catalogItem query results in references format.")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogItemReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogItemReferences : ReferencesType {
    }
}
