namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// 0.9 38.0
    /// The ticket for accessing the console of a VM.
    /// Since version 38.0, the corresponding operation /vApp/{id}/screen/action/acquireTicket is deprecated, use operation /vApp/{id}/screen/action/acquireMksTicket instead.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ScreenTicketType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ScreenTicket", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 38.0 The ticket for accessing the console of a VM. Since version 38.0, the corresp" +
        "onding operation /vApp/{id}/screen/action/acquireTicket is deprecated, use opera" +
        "tion /vApp/{id}/screen/action/acquireMksTicket instead.")]
    public class ScreenTicketType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
    }
}
