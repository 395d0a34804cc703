namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Parameters to a deploy vApp request.
    /// </summary>
    [Serializable]
    [Description("0.9 Parameters to a deploy vApp request.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DeployVAppParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DeployVAppParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DeployVAppParamsType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the powerOn property of the object.
        /// Used to specify whether to power on vapp on deployment, if not set default value is true.
        /// </summary>
        [Description("always Used to specify whether to power on vapp on deployment, if not set default value is true. false")]
        [XmlAttribute("powerOn")]
        public bool powerOn { get; set; }

        [XmlIgnore]
        public bool powerOnSpecified { get; set; }

        /// <summary>
        /// Gets or sets the deploymentLeaseSeconds property of the object.
        /// Lease in seconds for deployment. A value of 0 is replaced by the organization default
        /// deploymentLeaseSeconds value.
        /// </summary>
        [Description("always Lease in seconds for deployment. A value of 0 is replaced by the organization default deploymentLeaseSeconds value. false")]
        [XmlAttribute("deploymentLeaseSeconds")]
        public int deploymentLeaseSeconds { get; set; }

        [XmlIgnore]
        public bool deploymentLeaseSecondsSpecified { get; set; }

        /// <summary>
        /// Gets or sets the forceCustomization property of the object.
        /// Used to specify whether to force customization on deployment, if not set default value is false.
        /// </summary>
        [Description("Used to specify whether to force customization on deployment, if not set default value is false. false")]
        [XmlAttribute("forceCustomization")]
        public bool forceCustomization { get; set; }

        [XmlIgnore]
        public bool forceCustomizationSpecified { get; set; }
    }
}
