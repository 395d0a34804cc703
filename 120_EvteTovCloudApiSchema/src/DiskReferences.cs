namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    ///<summary>
    /// A container for disk query results in references format.
    ///</summary>
    [Serializable]
    [Description("A container for disk query results in references format.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DiskReferences", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskReferences : ReferencesType
    {
        public DiskReferences()
        {
        }
    }
}
