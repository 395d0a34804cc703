namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    ///<summary>
    /// A single disk query result in reference format.
    ///</summary>
    [Serializable]
    [Description("A single disk query result in reference format.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DiskReference", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskReference : ReferenceType
    {
        public DiskReference()
        {
        }
    }
}
