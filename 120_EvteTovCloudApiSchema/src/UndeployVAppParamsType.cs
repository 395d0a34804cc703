namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Parameters to an undeploy vApp request.")]
    [XmlRootAttribute("UndeployVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class UndeployVAppParamsType : VCloudExtensibleType {
        
        [XmlElementAttribute("UndeployPowerAction")]
        [DescriptionAttribute("1.5 always The specified action is applied to all virtual machines in the vApp. All values other than &lt;b&gt;default&lt;/b&gt; ignore actions, order, and delay specified in the StartupSection. One of:&lt;br&gt; &lt;b&gt;powerOff&lt;/b&gt; (Power off the virtual machines. This is the default action if this attribute is missing or empty)&lt;br&gt; &lt;b&gt;suspend&lt;/b&gt; (Suspend the virtual machines)&lt;br&gt; &lt;b&gt;shutdown&lt;/b&gt; (Shut down the virtual machines)&lt;br&gt; &lt;b&gt;force&lt;/b&gt; (Attempt to power off the virtual machines. Failures in undeploying the virtual machine or associated networks are ignored. All references to the vApp and its virtual machines are removed from the database)&lt;br&gt; &lt;b&gt;default&lt;/b&gt; (Use the actions, order, and delay specified in the StartupSection). false")]
        public string UndeployPowerAction { get; set; }
    }
}
